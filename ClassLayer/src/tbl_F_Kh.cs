/*
 * Holds one purchase-invoice row of tbl_F_Kh in public fields and inserts, updates, renumbers,
 * flags, deletes and reads it through SQL run by the inherited data-access layer. Callers fill the
 * fields first and then call a method, which copies them into named parameters at that moment. The
 * plain methods run a single statement on cmd between connect and disconnect. Each _Taransaction
 * write method runs the same statement on cmd1 without opening or closing anything, turns failure
 * or any exception into false, and leaves commit or rollback to the caller. Chek_AllReady_Updated
 * reads the stored edit stamp back and compares it with a copy loaded earlier, so a form can
 * refuse to save over another form's change.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer
{
    namespace Factor
    {
   /// <summary>
   /// Data access for the purchase invoice table tbl_F_Kh. Each public field maps to the column of
   /// the same name without the leading underscore.
   /// </summary>
   public class tbl_F_Kh : DataLayer.DataAccessLayer
    {
        #region class Properties

        /// <summary>
        /// Primary key of the row. Every update and delete except Delete_N_F_Kh filters on this
        /// value, so it must be set before calling them.
        /// </summary>
        public Int64 _ID_tbl_F_Kh = 0;
        /// <summary>
        /// Written only by the two insert methods, and no other method here sets Type_tbl_F. Like
        /// the other string fields without an initializer, it starts as null. SqlClient treats a
        /// parameter whose Value is null, rather than DBNull.Value, as not supplied, and the
        /// statement then fails. Set it, even to an empty string, before inserting.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// Written by both inserts and both full updates, so the purchase type can change after
        /// insert while Type_tbl_F cannot.
        /// </summary>
        public string _Type_Kharid;
        /// <summary>
        /// Invoice number. It is separate from the key so it can be renumbered with Update_Number
        /// without touching references to ID_tbl_F_Kh.
        /// </summary>
        public Int64 _N_F_Kh = 0;
        /// <summary>
        /// Written on insert and by the full updates. No single-column method targets it, so
        /// changing it alone still means sending every editable column through Update.
        /// </summary>
        public Int64 _ID_tbl_TarafHesab = 0;
        /// <summary>
        /// Stored as int. After Set_Arz_Fields it is written as 0, not as NULL.
        /// </summary>
        public Int32 _ID_tbl_Arz = 0;
        /// <summary>
        /// Paired with _ID_tbl_Arz in Set_Arz_Fields. No method here derives it from the other
        /// totals or checks it against them.
        /// </summary>
        public double _Mbg_Arz = 0;
        /// <summary>
        /// Each total is stored exactly as the field holds it. None is recomputed from another, so
        /// the caller must keep them consistent before saving.
        /// </summary>
        public double _Tkh_N_F_Kh = 0;
        /// <summary>
        /// Every field ending in _Az is the twin of the same name without the suffix, and it is the
        /// only side Set_Arz_Fields clears. The plain twin keeps its value.
        /// </summary>
        public double _Tkh_N_F_Kh_Az = 0;
        /// <summary>
        /// Has no _Az twin, so Set_Arz_Fields leaves it unchanged.
        /// </summary>
        public double _Tkh_K_F_Kh = 0;
        public double _Tkh_A_F_Kh = 0;
        public double _Tkh_A_F_Kh_Az = 0;
        /// <summary>
        /// The JM, JAv and J_Hz totals follow the same twin pattern. Insert and Update always send
        /// both sides of each pair together.
        /// </summary>
        public double _JM_F_Kh = 0;
        public double _JM_F_Kh_Az = 0;
        public double _JAv_F_Kh = 0;
        public double _JAv_F_Kh_Az = 0;
        public double _J_Hz_F_Kh = 0;
        public double _J_Hz_F_Kh_Az = 0;
        /// <summary>
        /// Declared as double but sent with SqlDbType.Int in the statements.
        /// </summary>
        public double _Typ_Haz = 0;
        /// <summary>
        /// Plain twin of _J_F_Kh_Az. Like the other totals, it is sent without any rounding in this
        /// class.
        /// </summary>
        public double _J_F_Kh = 0;
        public double _J_F_Kh_Az = 0;
        /// <summary>
        /// Besides the full updates, Update_BAG_F_Kh and its transaction form change this value
        /// alone. That makes it the only total with a single-column method.
        /// </summary>
        public double _BAG_F_Kh = 0;
        public double _BAG_F_Kh_Az = 0;
        /// <summary>
        /// Held as double with no _Az twin. Set_Arz_Fields touches neither this field nor the next
        /// one.
        /// </summary>
        public double _J_Tedad_Asl_F_Kh = 0;
        public double _J_Tedad_Fare_F_Kh = 0;
        /// <summary>
        /// Null until set. A null value fails the statement, as described on _Type_tbl_F.
        /// </summary>
        public string _Desc_F_Kh;
        /// <summary>
        /// No _Az twin. Written by the inserts and the full updates.
        /// </summary>
        public double _MAm = 0;
        /// <summary>
        /// _Sh_Sofa, _Sh_R_Anb and _Sh_F_Taraf are stored as free text. Nothing here checks their
        /// format or whether they are unique.
        /// </summary>
        public string _Sh_Sofa;
        public string _Sh_R_Anb;
        public string _Sh_F_Taraf;
        /// <summary>
        /// All date and time fields are plain strings passed through unchanged. In this class only
        /// _Dt_Up and _Tm_Up are ever compared, inside Chek_AllReady_Updated.
        /// </summary>
        public string _Date_Sar_F_Kh;
        public string _Date_F_Kh;
        /// <summary>
        /// _Date_C_F_Kh and _Time_C_F_Kh appear only in the insert statements. Whatever is sent
        /// then stays fixed for the row as far as this class goes.
        /// </summary>
        public string _Date_C_F_Kh;
        public string _Time_C_F_Kh;
        /// <summary>
        /// Sent as bit. Written by the inserts and the full updates.
        /// </summary>
        public bool _Controled_F_Kh = false;
        public bool _Haz_Shekan = false;
        /// <summary>
        /// Besides the full updates, Update_Is_Suspend and its transaction form change this flag
        /// alone.
        /// </summary>
        public bool _Is_Suspend_F_Kh = false;
        /// <summary>
        /// 0 by default and written as 0 on insert, not as NULL.
        /// </summary>
        public Int64 _ID_tbl_PA = 0;
        public Int64 _ID_tbl_G1 = 0;
        /// <summary>
        /// Written by the inserts, the full updates and the two single-column S1 methods.
        /// </summary>
        public Int64 _ID_tbl_S1 = 0;
        /// <summary>
        /// Stored as whatever string the caller sets. The full updates leave it alone, so its value
        /// changes only through the inserts or the Update_IS_Printed_Factor methods.
        /// </summary>
        public string _IS_PR;
        /// <summary>
        /// Not used by Insert or Insert_Taransaction. Both take GlobalVars.Global_ID_tbl_SalMaly
        /// instead, so setting this field has no effect on the stored fiscal year.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up form the "last edited" stamp that Chek_AllReady_Updated
        /// compares against.
        /// </summary>
        public string _Dt_Up = "";
        /// <summary>
        /// Both stamp strings start as empty strings, not null. An insert that never sets them
        /// therefore stores empty text instead of failing on a null parameter.
        /// </summary>
        public string _Tm_Up = "";
        /// <summary>
        /// The creating user. Written only on insert; no update in this class changes it.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Written as given on insert. The LastUp updates ignore this field and use the logged-in
        /// user from GlobalVars.dtPermissionUser.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        #endregion

        #region Constructor

        /// <summary>
        /// Empty. A new instance has numeric fields at 0, flags at false, _Dt_Up and _Tm_Up empty,
        /// and the other strings null, so every field a statement reads must be filled by the
        /// caller.
        /// </summary>
        public tbl_F_Kh()
        {
        }

        #endregion

        #region Sets

        /// <summary>
        /// Clears the currency id, the currency amount and every "_Az" total to zero, for an
        /// invoice that carries no foreign currency.
        /// </summary>
        public void Set_Arz_Fields()
        {
            // Only the in-memory fields change here; the stored row keeps its old values until
            // Insert or Update runs. The plain totals, such as _Tkh_N_F_Kh, keep whatever values
            // they hold.
            this._ID_tbl_Arz = 0;
            this._Mbg_Arz = 0;
            this._Tkh_N_F_Kh_Az = 0;
            this._Tkh_A_F_Kh_Az = 0;
            this._JM_F_Kh_Az = 0;
            this._JAv_F_Kh_Az = 0;
            this._J_Hz_F_Kh_Az = 0;
            this._J_F_Kh_Az = 0;
            this._BAG_F_Kh_Az = 0;
        }


        #endregion

        #region Behavior Method

        /// <summary>
        /// Adds a new row from the current field values on its own connection. The key is assigned
        /// by the database and is not read back into _ID_tbl_F_Kh.
        /// </summary>
        public void Insert()
        {
            // Each plain method opens before exactly one statement and closes after it, so two
            // plain calls never share a transaction. Use the _Taransaction methods when several
            // changes must commit together.
            connect();
            // ID_tbl_F_Kh is absent from both lists, which leaves the key to the database. Each @_
            // name in VALUES needs a parameter below with the same name. SqlClient matches
            // parameters by name, so the order of the AddWithValue calls does not matter, and
            // names given without the @ sign are accepted.
            string strSql = @"insert into tbl_F_Kh(Type_tbl_F,Type_Kharid,N_F_Kh,
                                                           ID_tbl_TarafHesab,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                           Tkh_N_F_Kh,
                                                           Tkh_N_F_Kh_Az,
                                                           Tkh_K_F_Kh,
                                                           Tkh_A_F_Kh,
                                                           Tkh_A_F_Kh_Az,
                                                           JM_F_Kh,
                                                           JM_F_Kh_Az,
                                                           JAv_F_Kh,
                                                           JAv_F_Kh_Az,
                                                           J_Hz_F_Kh,
                                                           J_Hz_F_Kh_Az,
                                                           Typ_Haz,
                                                           J_F_Kh,
                                                           J_F_Kh_Az,
                                                           BAG_F_Kh,
                                                           BAG_F_Kh_Az,
                                                           J_Tedad_Asl_F_Kh,
                                                           J_Tedad_Fare_F_Kh,
                                                           Desc_F_Kh,
                                                           MAm,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Date_Sar_F_Kh,
                                                           Date_F_Kh,
                                                           Date_C_F_Kh,
                                                           Time_C_F_Kh,
                                                           Controled_F_Kh,
                                                           Haz_Shekan,
                                                           Is_Suspend_F_Kh,
                                                           ID_tbl_PA, 
                                                           ID_tbl_G1, 
                                                           ID_tbl_S1, 
                                                           IS_PR, 
                                                           ID_tbl_SalMaly, 
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_Type_tbl_F,@_Type_Kharid,@_N_F_Kh,
                                                           @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                           @_Tkh_N_F_Kh,
                                                           @_Tkh_N_F_Kh_Az,
                                                           @_Tkh_K_F_Kh,
                                                           @_Tkh_A_F_Kh,
                                                           @_Tkh_A_F_Kh_Az,
                                                           @_JM_F_Kh,
                                                           @_JM_F_Kh_Az,
                                                           @_JAv_F_Kh,
                                                           @_JAv_F_Kh_Az,
                                                           @_J_Hz_F_Kh,
                                                           @_J_Hz_F_Kh_Az,
                                                           @_Typ_Haz,
                                                           @_J_F_Kh,
                                                           @_J_F_Kh_Az,
                                                           @_BAG_F_Kh,
                                                           @_BAG_F_Kh_Az,
                                                           @_J_Tedad_Asl_F_Kh,
                                                           @_J_Tedad_Fare_F_Kh,
                                                           @_Desc_F_Kh,
                                                           @_MAm,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Date_Sar_F_Kh,
                                                           @_Date_F_Kh,
                                                           @_Date_C_F_Kh,
                                                           @_Time_C_F_Kh,
                                                           @_Controled_F_Kh,
                                                           @_Haz_Shekan,
                                                           @_Is_Suspend_F_Kh,
                                                           @_ID_tbl_PA, 
                                                           @_ID_tbl_G1, 
                                                           @_ID_tbl_S1, 
                                                           @_IS_PR, 
                                                           @_ID_tbl_SalMaly, 
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // The second argument of AddWithValue is the initial value, not the type. It is
            // replaced at once by .Value, so the parameter type is inferred from the C# type of
            // the field; double fields are therefore sent as float, not decimal.
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            // Insert reads every field, including those the full updates skip. Fields such as
            // _Type_tbl_F and _Date_C_F_Kh must therefore be set before this call, even if the
            // form never edits them later.
            cmd.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;
            // The invoice number is sent as given. The insert itself does not look for another row
            // with the same number in the same fiscal year.
            cmd.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // When Set_Arz_Fields ran beforehand, this parameter and every _Az parameter below
            // carry 0.
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            // Sent even when _ID_tbl_Arz is 0. The database receives whatever the field holds,
            // which is 0 after Set_Arz_Fields.
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Tkh_N_F_Kh", SqlDbType.Decimal).Value = _Tkh_N_F_Kh;
            cmd.Parameters.AddWithValue("_Tkh_N_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_F_Kh_Az;
            cmd.Parameters.AddWithValue("_Tkh_K_F_Kh", SqlDbType.Decimal).Value = _Tkh_K_F_Kh;
            cmd.Parameters.AddWithValue("_Tkh_A_F_Kh", SqlDbType.Decimal).Value = _Tkh_A_F_Kh;
            cmd.Parameters.AddWithValue("_Tkh_A_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_F_Kh_Az;
            cmd.Parameters.AddWithValue("_JM_F_Kh", SqlDbType.Decimal).Value = _JM_F_Kh;
            cmd.Parameters.AddWithValue("_JM_F_Kh_Az", SqlDbType.Decimal).Value = _JM_F_Kh_Az;
            cmd.Parameters.AddWithValue("_JAv_F_Kh", SqlDbType.Decimal).Value = _JAv_F_Kh;
            cmd.Parameters.AddWithValue("_JAv_F_Kh_Az", SqlDbType.Decimal).Value = _JAv_F_Kh_Az;
            cmd.Parameters.AddWithValue("_J_Hz_F_Kh", SqlDbType.Decimal).Value = _J_Hz_F_Kh;
            cmd.Parameters.AddWithValue("_J_Hz_F_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_F_Kh_Az;
            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_F_Kh", SqlDbType.Decimal).Value = _J_F_Kh;
            cmd.Parameters.AddWithValue("_J_F_Kh_Az", SqlDbType.Decimal).Value = _J_F_Kh_Az;
            cmd.Parameters.AddWithValue("_BAG_F_Kh", SqlDbType.Decimal).Value = _BAG_F_Kh;
            cmd.Parameters.AddWithValue("_BAG_F_Kh_Az", SqlDbType.Decimal).Value = _BAG_F_Kh_Az;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_F_Kh;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_F_Kh;
            // An empty string, not null, stands for "no description". A null here fails the whole
            // insert.
            cmd.Parameters.AddWithValue("_Desc_F_Kh", SqlDbType.NVarChar).Value = _Desc_F_Kh;
            cmd.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Date_Sar_F_Kh", SqlDbType.NVarChar).Value = _Date_Sar_F_Kh;
            cmd.Parameters.AddWithValue("_Date_F_Kh", SqlDbType.NVarChar).Value = _Date_F_Kh;
            cmd.Parameters.AddWithValue("_Date_C_F_Kh", SqlDbType.NVarChar).Value = _Date_C_F_Kh;
            cmd.Parameters.AddWithValue("_Time_C_F_Kh", SqlDbType.NVarChar).Value = _Time_C_F_Kh;
            // bool fields map to bit, so true is stored as 1 and false as 0.
            cmd.Parameters.AddWithValue("_Controled_F_Kh", SqlDbType.Bit).Value = _Controled_F_Kh;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_Is_Suspend_F_Kh", SqlDbType.Bit).Value = _Is_Suspend_F_Kh;
            // These three link ids default to 0 and are stored as 0 when the caller leaves them
            // alone.
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            // The two insert methods are the only statements here that set IS_PR together with the
            // rest of the row.
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            // The fiscal year always comes from the global setting, so an invoice is stored under
            // whatever year the application currently has open.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Taken from the field, unlike the editor id in the LastUp methods, which comes from
            // GlobalVars.dtPermissionUser.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // If this is left at 0, Chek_AllReady_Updated treats the row as never stamped and
            // allows any save until a LastUp call writes a real editor id. Example: insert with 0,
            // then two forms open the invoice. The first saves and stamps user 4. The second
            // form's loaded copy still holds 0, so it now fails the user comparison.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // The parameters already sit on the shared cmd, and the SQL text is supplied only now.
            // That is why they are added before this call and cleared right after it.
            docommand(strSql);
            // The command object is reused by the next call. Clearing avoids duplicate parameter
            // names if another statement runs on it.
            cmd.Parameters.Clear();
            // Closes what connect opened; the next plain call runs its own connect.
            disconnect();
        }
        /// <summary>
        /// Rewrites the editable columns of the row identified by _ID_tbl_F_Kh.
        /// </summary>
        public void Update()
        {
            connect();
            // Twelve stored columns are not in this SET list and keep their values: Type_tbl_F,
            // N_F_Kh, Date_C_F_Kh, Time_C_F_Kh, ID_tbl_PA, ID_tbl_G1, IS_PR, ID_tbl_SalMaly,
            // ID_tbl_Users and the three edit-stamp columns. The WHERE clause uses the key alone,
            // without the fiscal-year filter that Delete_N_F_Kh applies.
            string strSql = @"update tbl_F_Kh set 
                                                 Type_Kharid=@_Type_Kharid,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_F_Kh=@_Tkh_N_F_Kh,
                                                 Tkh_N_F_Kh_Az=@_Tkh_N_F_Kh_Az,
                                                 Tkh_K_F_Kh=@_Tkh_K_F_Kh,
                                                 Tkh_A_F_Kh=@_Tkh_A_F_Kh,
                                                 Tkh_A_F_Kh_Az=@_Tkh_A_F_Kh_Az,
                                                 JM_F_Kh=@_JM_F_Kh,
                                                 JM_F_Kh_Az=@_JM_F_Kh_Az,
                                                 JAv_F_Kh=@_JAv_F_Kh,
                                                 JAv_F_Kh_Az=@_JAv_F_Kh_Az,
                                                 J_Hz_F_Kh=@_J_Hz_F_Kh,
                                                 J_Hz_F_Kh_Az=@_J_Hz_F_Kh_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_F_Kh=@_J_F_Kh,
                                                 J_F_Kh_Az=@_J_F_Kh_Az,
                                                 BAG_F_Kh=@_BAG_F_Kh,
                                                 BAG_F_Kh_Az=@_BAG_F_Kh_Az,
                                                 J_Tedad_Asl_F_Kh=@_J_Tedad_Asl_F_Kh,
                                                 J_Tedad_Fare_F_Kh=@_J_Tedad_Fare_F_Kh,
                                                 Desc_F_Kh=@_Desc_F_Kh,
                                                 MAm=@_MAm,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Date_Sar_F_Kh=@_Date_Sar_F_Kh,
                                                 Date_F_Kh=@_Date_F_Kh,
                                                 Controled_F_Kh=@_Controled_F_Kh,
                                                 Haz_Shekan=@_Haz_Shekan,
                                                 Is_Suspend_F_Kh=@_Is_Suspend_F_Kh,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            // If _ID_tbl_F_Kh is still at its default 0, the statement matches only a row whose
            // key is 0. SQL Server raises no error for an update that matches no row.
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // No check ties the currency id to the _Az totals. Call Set_Arz_Fields first when the
            // invoice should carry no currency.
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Tkh_N_F_Kh", SqlDbType.Decimal).Value = _Tkh_N_F_Kh;
            cmd.Parameters.AddWithValue("_Tkh_N_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_F_Kh_Az;
            cmd.Parameters.AddWithValue("_Tkh_K_F_Kh", SqlDbType.Decimal).Value = _Tkh_K_F_Kh;
            cmd.Parameters.AddWithValue("_Tkh_A_F_Kh", SqlDbType.Decimal).Value = _Tkh_A_F_Kh;
            cmd.Parameters.AddWithValue("_Tkh_A_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_F_Kh_Az;
            cmd.Parameters.AddWithValue("_JM_F_Kh", SqlDbType.Decimal).Value = _JM_F_Kh;
            cmd.Parameters.AddWithValue("_JM_F_Kh_Az", SqlDbType.Decimal).Value = _JM_F_Kh_Az;
            cmd.Parameters.AddWithValue("_JAv_F_Kh", SqlDbType.Decimal).Value = _JAv_F_Kh;
            cmd.Parameters.AddWithValue("_JAv_F_Kh_Az", SqlDbType.Decimal).Value = _JAv_F_Kh_Az;
            cmd.Parameters.AddWithValue("_J_Hz_F_Kh", SqlDbType.Decimal).Value = _J_Hz_F_Kh;
            cmd.Parameters.AddWithValue("_J_Hz_F_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_F_Kh_Az;
            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_F_Kh", SqlDbType.Decimal).Value = _J_F_Kh;
            cmd.Parameters.AddWithValue("_J_F_Kh_Az", SqlDbType.Decimal).Value = _J_F_Kh_Az;
            cmd.Parameters.AddWithValue("_BAG_F_Kh", SqlDbType.Decimal).Value = _BAG_F_Kh;
            cmd.Parameters.AddWithValue("_BAG_F_Kh_Az", SqlDbType.Decimal).Value = _BAG_F_Kh_Az;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_F_Kh;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_F_Kh;
            cmd.Parameters.AddWithValue("_Desc_F_Kh", SqlDbType.NVarChar).Value = _Desc_F_Kh;
            cmd.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Date_Sar_F_Kh", SqlDbType.NVarChar).Value = _Date_Sar_F_Kh;
            cmd.Parameters.AddWithValue("_Date_F_Kh", SqlDbType.NVarChar).Value = _Date_F_Kh;
            // Only three flags are sent. IS_PR is not part of this statement, so the print flag
            // survives a full update.
            cmd.Parameters.AddWithValue("_Controled_F_Kh", SqlDbType.Bit).Value = _Controled_F_Kh;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_Is_Suspend_F_Kh", SqlDbType.Bit).Value = _Is_Suspend_F_Kh;
            // ID_tbl_S1 is the only link column written here. ID_tbl_PA and ID_tbl_G1 keep their
            // stored values.
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            // Running this alone leaves the edit stamp untouched. Another form's
            // Chek_AllReady_Updated would not notice the change until Update_LastUp runs.
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the last-edit stamp that other forms compare in Chek_AllReady_Updated. _Dt_Up and
        /// _Tm_Up must be set first.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            // Touches only the stamp, so it gives the same final row whether it runs before or
            // after Update. Both calls are needed for a save that other forms should detect.
            string strSql = @"update tbl_F_Kh set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            // _Dt_Up and _Tm_Up are stored as given text. Chek_AllReady_Updated later compares
            // them through ShamsiDate, so they must be in a form those checks can read.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor id always comes from the first row of the logged-in user's permission
            // table, never from _ID_tbl_Users_Up. The call throws if that table is empty or the id
            // is not an integer.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            // After this runs, the stored editor id is empty or 0 only if the permission row
            // itself holds 0. Otherwise Chek_AllReady_Updated no longer takes its early true path
            // for this row.
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only the invoice number, for renumbering. Uniqueness of the new number is not
        /// checked in this class.
        /// </summary>
        public void Update_Number()
        {
            connect();
            // No fiscal-year filter applies here; the key alone chooses the row.
            string strSql = @"update tbl_F_Kh set N_F_Kh=@_N_F_Kh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            // Example: to change the invoice with key 57 from number 12 to 11, set _ID_tbl_F_Kh =
            // 57 and _N_F_Kh = 11 and call this. Every other column, including the stamp, stays as
            // it was.
            cmd.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only the print flag. Nothing else on the row, including the edit stamp, changes.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();
            // No fixed set of values is enforced; the column receives exactly the string in
            // _IS_PR. A null value fails the statement, as described on _Type_tbl_F.
            string strSql = @"update tbl_F_Kh set IS_PR=@_IS_PR where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only the suspend flag, without touching totals or the edit stamp.
        /// </summary>
        public void Update_Is_Suspend()
        {
            connect();
            // Only the flag column changes. No edit stamp is written, so Chek_AllReady_Updated in
            // another form will not report this as a concurrent edit.
            string strSql = @"update tbl_F_Kh set Is_Suspend_F_Kh=@_Is_Suspend_F_Kh
                                                           where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_Is_Suspend_F_Kh", SqlDbType.Bit).Value = _Is_Suspend_F_Kh;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Updates only BAG_F_Kh. The currency counterpart BAG_F_Kh_Az is left unchanged.
        /// </summary>
        public void Update_BAG_F_Kh()
        {
            connect();
            // Because BAG_F_Kh_Az is not written, an invoice with a currency keeps its old _Az
            // value after this call.
            string strSql = @"update tbl_F_Kh set BAG_F_Kh=@_BAG_F_Kh
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_BAG_F_Kh", SqlDbType.Decimal).Value = _BAG_F_Kh;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Links the invoice to another record through ID_tbl_PA. Update never writes this column,
        /// so this method is the only way to change it after insert.
        /// </summary>
        public void Update_ID_tbl_PA()
        {
            connect();
            // Writes whatever _ID_tbl_PA holds. On a fresh instance where only the key is set,
            // that value is 0.
            string strSql = @"update tbl_F_Kh set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Also written by Update, which sends all columns at once. This method changes the link
        /// alone.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            // Same single-column pattern as the PA and G1 methods: the key picks the row and only
            // the named column changes.
            string strSql = @"update tbl_F_Kh set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Like ID_tbl_PA, this column changes after insert only through this method or its
        /// transaction form.
        /// </summary>
        public void Update_ID_tbl_G1()
        {
            connect();
            // Only _ID_tbl_F_Kh and _ID_tbl_G1 are read, so the other fields may hold anything
            // when this is called.
            string strSql = @"update tbl_F_Kh set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes exactly the row with this key, if it exists. A missing row is not reported.
        /// </summary>
        public void Delete_ID_tbl_F_Kh()
        {
            connect();
            // Unlike Delete_N_F_Kh, the fiscal year is not part of the filter, because the key
            // alone already identifies one row.
            string strSql = @"delete tbl_F_Kh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes every row whose invoice number equals _N_F_Kh in the open fiscal year.
        /// </summary>
        public void Delete_N_F_Kh()
        {
            connect();
            // Example: with two rows numbered 15 in the open year and one numbered 15 in another
            // year, setting _N_F_Kh = 15 removes the first two and keeps the third. _ID_tbl_F_Kh
            // is not read.
            string strSql = @"delete tbl_F_Kh where N_F_Kh=@_N_F_Kh and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;
            // The fiscal year comes from GlobalVars, as on insert. The same number stored in
            // another year is out of reach of this call.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(strSql);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as is on its own connection and returns the result. Values built
        /// into the query are not parameterised; only numbers should be concatenated into it, as
        /// Chek_AllReady_Updated does.
        /// </summary>
        public DataTable select(string query)
        {
            // The empty table is replaced by the result below. The cast throws if dataselect
            // returns an object that is not a DataTable.
            DataTable dt = new DataTable();
            // The query runs between its own connect and disconnect, like the plain write methods.
            connect();
            dt = (DataTable)dataselect(query);
            // Clears any parameters left on cmd so a later statement starts without them.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Checks, before saving, that the stored invoice still matches the copy this form loaded.
        /// Returns false if the row is gone or another save happened since; the user is warned in
        /// Persian in both cases. Returns true only when saving can go ahead.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_F_Kh1)
        {
            // Every exception in this block ends in the catch, for example a dt_Old with no rows
            // or without the stamp columns. The catch shows the exception message and returns
            // false, so a failed check blocks the save instead of allowing it.
            try
            {
                // Used only for the date and time comparisons further down.
                ShamsiDate shamsiDate = new ShamsiDate();

                DataTable dt_New = new DataTable();
                // The existence check comes first. If the row is missing, the Rows[0] reads below
                // would throw, and the user would see a raw exception instead of the "deleted by
                // another form" message.
                dt_New = select(@"select ID_tbl_F_Kh from tbl_F_Kh where ID_tbl_F_Kh=" + ID_tbl_F_Kh1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Zero rows covers two cases: a deleted invoice, and one stored under a fiscal
                // year other than the one now open. The query also filters on
                // GlobalVars.Global_ID_tbl_SalMaly, so both give the same result.
                if (dt_New.Rows.Count < 1)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // This reads the stamp written by Update_LastUp or Update_LastUp_Taransaction. The
                // comparison is only as reliable as those calls running on every save.
                dt_New = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_F_Kh where ID_tbl_F_Kh=" + ID_tbl_F_Kh1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // An empty or zero editor id means the row has never been stamped since insert.
                // With nothing to compare against, saving is allowed even if dt_Old holds a
                // different value.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The user is compared first, then the date, then the time. Any single difference
                // counts as a concurrent edit.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Example: the form loaded the row when user 3 had stamped it, and another
                    // form then saved as user 5. The stored id 5 differs from the loaded 3, so the
                    // save is blocked here without comparing date or time.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                    if (!shamsiDate.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    // Reached only when the user ids match. The dates are compared by
                    // ShamsiDate.Check_Date_IS_Equal_Or_No, and a false result counts as a change.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                        if (!shamsiDate.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    // With the same user and date, the times decide. A false result from
                    // ShamsiDate.Check_Time blocks the save, so a second save by the same user on
                    // the same day is still caught whenever Check_Time reports false for the two
                    // times.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the user, date and time all match the loaded copy.
                return true;
            }
            catch (Exception ex) { FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign); return false; }
        }

        #region Transaction

        /// <summary>
        /// Same statement and parameters as Insert, but run on cmd1 inside the caller's
        /// transaction.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // Exceptions here end as false with no message shown. The caller must check for false
            // and roll back.
            try
            {
                // Nothing in this method opens, commits or closes anything. cmd1 must already be
                // attached to the caller's connection and transaction when this is called.
                string strSql = @"insert into tbl_F_Kh(Type_tbl_F,Type_Kharid,N_F_Kh,
                                                           ID_tbl_TarafHesab,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                           Tkh_N_F_Kh,
                                                           Tkh_N_F_Kh_Az,
                                                           Tkh_K_F_Kh,
                                                           Tkh_A_F_Kh,
                                                           Tkh_A_F_Kh_Az,
                                                           JM_F_Kh,
                                                           JM_F_Kh_Az,
                                                           JAv_F_Kh,
                                                           JAv_F_Kh_Az,
                                                           J_Hz_F_Kh,
                                                           J_Hz_F_Kh_Az,
                                                           Typ_Haz,
                                                           J_F_Kh,
                                                           J_F_Kh_Az,
                                                           BAG_F_Kh,
                                                           BAG_F_Kh_Az,
                                                           J_Tedad_Asl_F_Kh,
                                                           J_Tedad_Fare_F_Kh,
                                                           Desc_F_Kh,
                                                           MAm,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Date_Sar_F_Kh,
                                                           Date_F_Kh,
                                                           Date_C_F_Kh,
                                                           Time_C_F_Kh,
                                                           Controled_F_Kh,
                                                           Haz_Shekan,
                                                           Is_Suspend_F_Kh,
                                                           ID_tbl_PA, 
                                                           ID_tbl_G1, 
                                                           ID_tbl_S1, 
                                                           IS_PR, 
                                                           ID_tbl_SalMaly, 
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_Type_tbl_F,@_Type_Kharid,@_N_F_Kh,
                                                           @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                           @_Tkh_N_F_Kh,
                                                           @_Tkh_N_F_Kh_Az,
                                                           @_Tkh_K_F_Kh,
                                                           @_Tkh_A_F_Kh,
                                                           @_Tkh_A_F_Kh_Az,
                                                           @_JM_F_Kh,
                                                           @_JM_F_Kh_Az,
                                                           @_JAv_F_Kh,
                                                           @_JAv_F_Kh_Az,
                                                           @_J_Hz_F_Kh,
                                                           @_J_Hz_F_Kh_Az,
                                                           @_Typ_Haz,
                                                           @_J_F_Kh,
                                                           @_J_F_Kh_Az,
                                                           @_BAG_F_Kh,
                                                           @_BAG_F_Kh_Az,
                                                           @_J_Tedad_Asl_F_Kh,
                                                           @_J_Tedad_Fare_F_Kh,
                                                           @_Desc_F_Kh,
                                                           @_MAm,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Date_Sar_F_Kh,
                                                           @_Date_F_Kh,
                                                           @_Date_C_F_Kh,
                                                           @_Time_C_F_Kh,
                                                           @_Controled_F_Kh,
                                                           @_Haz_Shekan,
                                                           @_Is_Suspend_F_Kh,
                                                           @_ID_tbl_PA, 
                                                           @_ID_tbl_G1, 
                                                           @_ID_tbl_S1, 
                                                           @_IS_PR, 
                                                           @_ID_tbl_SalMaly, 
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                // As in Insert, all 45 parameters are needed. If any name were missing here, the
                // statement would fail and the method would return false.
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;
                cmd1.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Tkh_N_F_Kh", SqlDbType.Decimal).Value = _Tkh_N_F_Kh;
                cmd1.Parameters.AddWithValue("_Tkh_N_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_Tkh_K_F_Kh", SqlDbType.Decimal).Value = _Tkh_K_F_Kh;
                cmd1.Parameters.AddWithValue("_Tkh_A_F_Kh", SqlDbType.Decimal).Value = _Tkh_A_F_Kh;
                cmd1.Parameters.AddWithValue("_Tkh_A_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_JM_F_Kh", SqlDbType.Decimal).Value = _JM_F_Kh;
                cmd1.Parameters.AddWithValue("_JM_F_Kh_Az", SqlDbType.Decimal).Value = _JM_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_JAv_F_Kh", SqlDbType.Decimal).Value = _JAv_F_Kh;
                cmd1.Parameters.AddWithValue("_JAv_F_Kh_Az", SqlDbType.Decimal).Value = _JAv_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_J_Hz_F_Kh", SqlDbType.Decimal).Value = _J_Hz_F_Kh;
                cmd1.Parameters.AddWithValue("_J_Hz_F_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_F_Kh", SqlDbType.Decimal).Value = _J_F_Kh;
                cmd1.Parameters.AddWithValue("_J_F_Kh_Az", SqlDbType.Decimal).Value = _J_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_BAG_F_Kh", SqlDbType.Decimal).Value = _BAG_F_Kh;
                cmd1.Parameters.AddWithValue("_BAG_F_Kh_Az", SqlDbType.Decimal).Value = _BAG_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_F_Kh;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_F_Kh;
                // A null _Desc_F_Kh, or any other unset string, makes SqlClient reject the
                // statement. In this method that shows up only as false.
                cmd1.Parameters.AddWithValue("_Desc_F_Kh", SqlDbType.NVarChar).Value = _Desc_F_Kh;
                cmd1.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Date_Sar_F_Kh", SqlDbType.NVarChar).Value = _Date_Sar_F_Kh;
                cmd1.Parameters.AddWithValue("_Date_F_Kh", SqlDbType.NVarChar).Value = _Date_F_Kh;
                cmd1.Parameters.AddWithValue("_Date_C_F_Kh", SqlDbType.NVarChar).Value = _Date_C_F_Kh;
                cmd1.Parameters.AddWithValue("_Time_C_F_Kh", SqlDbType.NVarChar).Value = _Time_C_F_Kh;
                cmd1.Parameters.AddWithValue("_Controled_F_Kh", SqlDbType.Bit).Value = _Controled_F_Kh;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_Is_Suspend_F_Kh", SqlDbType.Bit).Value = _Is_Suspend_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                // The year stored is the one GlobalVars holds at the moment of this call, the same
                // source Insert uses.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The editor id comes from the field here, as in Insert, not from the permission
                // table used by the LastUp methods.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both the success and the failure path, because the
                // transaction's other statements reuse cmd1.
                if (docommand1(strSql))
                {
                    // The key the database assigns is not read back. A caller that needs it must
                    // query for the row, for example with select_Taransaction.
                    cmd1.Parameters.Clear();
                    return true;
                }
                // Cleared on this path too, so the next statement on cmd1 does not inherit these
                // 45 names.
                cmd1.Parameters.Clear();
                // A false from docommand1 is passed on unchanged. None of the transaction methods
                // shows a message.
                return false;
            }
            catch (Exception)
            {
                // Because of this catch, an exception and a plain failure look the same to the
                // caller.
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update. It leaves the same columns untouched, including the edit
        /// stamp, so Update_LastUp_Taransaction should run in the same transaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Same SET list and same untouched columns as Update, including the edit stamp.
                string strSql = @"update tbl_F_Kh set 
                                                 Type_Kharid=@_Type_Kharid,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_F_Kh=@_Tkh_N_F_Kh,
                                                 Tkh_N_F_Kh_Az=@_Tkh_N_F_Kh_Az,
                                                 Tkh_K_F_Kh=@_Tkh_K_F_Kh,
                                                 Tkh_A_F_Kh=@_Tkh_A_F_Kh,
                                                 Tkh_A_F_Kh_Az=@_Tkh_A_F_Kh_Az,
                                                 JM_F_Kh=@_JM_F_Kh,
                                                 JM_F_Kh_Az=@_JM_F_Kh_Az,
                                                 JAv_F_Kh=@_JAv_F_Kh,
                                                 JAv_F_Kh_Az=@_JAv_F_Kh_Az,
                                                 J_Hz_F_Kh=@_J_Hz_F_Kh,
                                                 J_Hz_F_Kh_Az=@_J_Hz_F_Kh_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_F_Kh=@_J_F_Kh,
                                                 J_F_Kh_Az=@_J_F_Kh_Az,
                                                 BAG_F_Kh=@_BAG_F_Kh,
                                                 BAG_F_Kh_Az=@_BAG_F_Kh_Az,
                                                 J_Tedad_Asl_F_Kh=@_J_Tedad_Asl_F_Kh,
                                                 J_Tedad_Fare_F_Kh=@_J_Tedad_Fare_F_Kh,
                                                 Desc_F_Kh=@_Desc_F_Kh,
                                                 MAm=@_MAm,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Date_Sar_F_Kh=@_Date_Sar_F_Kh,
                                                 Date_F_Kh=@_Date_F_Kh,
                                                 Controled_F_Kh=@_Controled_F_Kh,
                                                 Haz_Shekan=@_Haz_Shekan,
                                                 Is_Suspend_F_Kh=@_Is_Suspend_F_Kh,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                // Only the key selects the row. An update that matches no row is not an error in
                // SQL Server, so whether that case gives true depends on docommand1.
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Tkh_N_F_Kh", SqlDbType.Decimal).Value = _Tkh_N_F_Kh;
                cmd1.Parameters.AddWithValue("_Tkh_N_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_Tkh_K_F_Kh", SqlDbType.Decimal).Value = _Tkh_K_F_Kh;
                cmd1.Parameters.AddWithValue("_Tkh_A_F_Kh", SqlDbType.Decimal).Value = _Tkh_A_F_Kh;
                cmd1.Parameters.AddWithValue("_Tkh_A_F_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_JM_F_Kh", SqlDbType.Decimal).Value = _JM_F_Kh;
                cmd1.Parameters.AddWithValue("_JM_F_Kh_Az", SqlDbType.Decimal).Value = _JM_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_JAv_F_Kh", SqlDbType.Decimal).Value = _JAv_F_Kh;
                cmd1.Parameters.AddWithValue("_JAv_F_Kh_Az", SqlDbType.Decimal).Value = _JAv_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_J_Hz_F_Kh", SqlDbType.Decimal).Value = _J_Hz_F_Kh;
                cmd1.Parameters.AddWithValue("_J_Hz_F_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_F_Kh", SqlDbType.Decimal).Value = _J_F_Kh;
                cmd1.Parameters.AddWithValue("_J_F_Kh_Az", SqlDbType.Decimal).Value = _J_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_BAG_F_Kh", SqlDbType.Decimal).Value = _BAG_F_Kh;
                cmd1.Parameters.AddWithValue("_BAG_F_Kh_Az", SqlDbType.Decimal).Value = _BAG_F_Kh_Az;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_F_Kh;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_F_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_F_Kh;
                cmd1.Parameters.AddWithValue("_Desc_F_Kh", SqlDbType.NVarChar).Value = _Desc_F_Kh;
                cmd1.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Date_Sar_F_Kh", SqlDbType.NVarChar).Value = _Date_Sar_F_Kh;
                cmd1.Parameters.AddWithValue("_Date_F_Kh", SqlDbType.NVarChar).Value = _Date_F_Kh;
                cmd1.Parameters.AddWithValue("_Controled_F_Kh", SqlDbType.Bit).Value = _Controled_F_Kh;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_Is_Suspend_F_Kh", SqlDbType.Bit).Value = _Is_Suspend_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                // Run Update_LastUp_Taransaction on the same cmd1 before commit. The two
                // statements touch disjoint columns, so their order does not change the final row.
                if (docommand1(strSql))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // Exception and failure both give false. The caller should roll back so that no
                // partial save is committed.
                return false;
            }
        }
        /// <summary>
        /// Transaction form of Update_LastUp. Running it in the same transaction as the edit means
        /// the stamp and the data commit or roll back together.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string strSql = @"update tbl_F_Kh set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                // Reads _Dt_Up and _Tm_Up at call time, so the caller must refresh them for each
                // save. Example: if user 3 saves twice with the same values, the stored stamp does
                // not change. Another form that loaded the row after the first save would then see
                // the same stamp in Chek_AllReady_Updated.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // Throws if the permission table is empty or the id is not numeric. The catch then
                // turns that into false, which callers see as an ordinary failure.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                // The editor id is parsed before this runs, so a parse failure never reaches the
                // database.
                if (docommand1(strSql))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // This also catches the int.Parse failure on the permission table, so a false here
                // may mean the statement never ran.
                return false;
            }
        }
        /// <summary>
        /// Renumbers inside a transaction. When several invoices are shifted together, all numbers
        /// become visible at commit and none if the transaction rolls back.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string strSql = @"update tbl_F_Kh set N_F_Kh=@_N_F_Kh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                // Example: to swap the numbers of keys 40 (number 7) and 41 (number 8), call this
                // with 40 and 8, then with 41 and 7, and commit only if both return true. This
                // class does not check that the numbers are unique.
                cmd1.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;

                if (docommand1(strSql))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // As in the other transaction methods, a caught exception leaves the decision to
                // roll back to the caller.
                return false;
            }
        }
        /// <summary>
        /// Sets the print flag as part of the caller's transaction.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                // Same statement as Update_IS_Printed_Factor. The row's other columns and its
                // stamp are untouched.
                string strSql = @"update tbl_F_Kh set IS_PR=@_IS_PR where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

                if (docommand1(strSql))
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
        /// Sets the suspend flag as part of the caller's transaction.
        /// </summary>
        public bool Update_Is_Suspend_Taransaction()
        {
            try
            {
                // Only _ID_tbl_F_Kh and _Is_Suspend_F_Kh are read, so the other fields may hold
                // anything.
                string strSql = @"update tbl_F_Kh set Is_Suspend_F_Kh=@_Is_Suspend_F_Kh
                                                           where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_Is_Suspend_F_Kh", SqlDbType.Bit).Value = _Is_Suspend_F_Kh;

                if (docommand1(strSql))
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
        /// Only BAG_F_Kh changes; the "_Az" value is left unchanged, as in Update_BAG_F_Kh.
        /// </summary>
        public bool Update_BAG_F_Kh_Taransaction()
        {
            try
            {
                // When BAG_F_Kh and BAG_F_Kh_Az must change together inside the transaction, use
                // Update_Taransaction instead, which sends both.
                string strSql = @"update tbl_F_Kh set BAG_F_Kh=@_BAG_F_Kh
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_BAG_F_Kh", SqlDbType.Decimal).Value = _BAG_F_Kh;

                if (docommand1(strSql))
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
        /// Sets the ID_tbl_PA link within the same transaction that creates or removes the linked
        /// record, so both commit together.
        /// </summary>
        public bool Update_ID_tbl_PA_Taransaction()
        {
            try
            {
                // Writes whatever _ID_tbl_PA holds, including its default 0, so set it before
                // calling.
                string strSql = @"update tbl_F_Kh set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;

                if (docommand1(strSql))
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
        /// Sets only the ID_tbl_S1 link within the caller's transaction.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                // Also written by Update_Taransaction. This form changes the link without
                // resending the other columns.
                string strSql = @"update tbl_F_Kh set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(strSql))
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
        /// Sets only the ID_tbl_G1 link within the caller's transaction.
        /// </summary>
        public bool Update_ID_tbl_G1_Taransaction()
        {
            try
            {
                // Update_Taransaction does not write ID_tbl_G1, so inside a transaction this is
                // the only method here that changes it.
                string strSql = @"update tbl_F_Kh set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;

                if (docommand1(strSql))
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
        /// Deletes by key within the caller's transaction. It returns whatever docommand1 reports,
        /// so a missing row may still give true.
        /// </summary>
        public bool Delete_ID_tbl_F_Kh_Taransaction()
        {
            try
            {
                // No fiscal-year filter, as in Delete_ID_tbl_F_Kh: the key alone picks the row.
                string strSql = @"delete tbl_F_Kh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

                if (docommand1(strSql))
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
        /// Deletes every row with this invoice number in the open fiscal year, within the caller's
        /// transaction.
        /// </summary>
        public bool Delete_N_F_Kh_Taransaction()
        {
            try
            {
                // Example: _N_F_Kh = 15 removes every row numbered 15 in the open year in one
                // statement. The deletion is undone if the caller rolls back.
                string strSql = @"delete tbl_F_Kh where N_F_Kh=@_N_F_Kh and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(strSql))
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
        /// Reads through cmd1, so the query runs on the transaction's connection and sees its
        /// uncommitted changes. No error is caught here; exceptions reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // No connect or disconnect here; the query uses whatever state cmd1 already has. An
            // exception from dataselect1 or from the cast propagates to the caller.
            dt = (DataTable)dataselect1(query);
            // Clears every parameter on cmd1, including any a caller added before this call. Run
            // it between statements, not while another statement is being prepared.
            cmd1.Parameters.Clear();
            return dt;
        }

        #endregion
        #endregion
    }
    }
}
