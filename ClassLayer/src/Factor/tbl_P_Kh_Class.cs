/*
 * Copies the public fields of one object into named SQL parameters and runs a single insert,
 * update, delete or select against tbl_P_Kh. The methods share the cmd and cmd1 commands that they
 * inherit. After a statement returns, each write method empties the parameter collection it used,
 * so the same parameter names can be added again on the next call. Fiscal-year filtering and the
 * fiscal year written at insert come from GlobalVars, and so does the editor written by the stamp
 * updates. Chek_AllReady_Updated reads the stored stamp back through select and compares it with a
 * copy taken earlier. Callers use that check before overwriting a row that another form may have
 * saved.
 */
using System.Data;

using DataLayer;


using FarsiMessageBox;

using System;

using System.Linq;



using System.Windows.Forms;





namespace ClassLayer.Factor

{
    /// <summary>
    /// Data access for rows of tbl_P_Kh. Callers fill the public fields and then call one write
    /// method, so each call sends whatever the fields hold at that moment. Methods without a suffix
    /// open their own connection through connect() and close it with disconnect(), using cmd.
    /// Methods ending in _Taransaction never open or close anything. They run on cmd1, so the
    /// caller must have cmd1's connection and transaction ready first, and must commit or roll back
    /// afterwards.
    /// </summary>
    public class tbl_P_Kh_Class : DataLayer.DataAccessLayer

    {

        /// <summary>
        /// Key of the row. Update, Update_LastUp, Update_Number, Update_IS_Printed_Factor,
        /// Convert_PishFactor_To_Factor_Kharid and Delete_ID_tbl_P_Kh all use it in their WHERE
        /// clause. If it is left at 0, those statements match whichever row has key 0, if any.
        /// </summary>
        public long _ID_tbl_P_Kh = 0;

        /// <summary>
        /// Only the two insert methods send this field. No update statement in this class sets
        /// Type_tbl_F, so a row keeps the value it was inserted with even after Update or
        /// Update_Taransaction.
        /// </summary>
        public string _Type_tbl_F;

        /// <summary>
        /// Unlike _Type_tbl_F, this field is also rewritten by Update and Update_Taransaction, so a
        /// row's Type_Kharid can change after it is inserted.
        /// </summary>
        public string _Type_Kharid;

        /// <summary>
        /// Number of the pre-invoice. Delete_N_P_Kh and Delete_N_P_Kh_Taransaction match on this
        /// value in the current fiscal year, with no type filter.
        /// </summary>
        public long _N_P_Kh = 0;

        /// <summary>
        /// Bound as a long by the inserts and by both full updates. No WHERE clause in this class
        /// matches on it.
        /// </summary>
        public long _ID_tbl_TarafHesab = 0;

        /// <summary>
        /// Set_Arz_Fields resets this field to 0 along with _Mbg_Arz. Only the inserts and the two
        /// full updates write the column.
        /// </summary>
        public int _ID_tbl_Arz = 0;

        /// <summary>
        /// Set_Arz_Fields resets this field to 0. The inserts and both full updates write the
        /// column, and the narrower updates leave it as stored.
        /// </summary>
        public double _Mbg_Arz = 0;

        /// <summary>
        /// Base amount paired with _Tkh_N_P_Kh_Az. Set_Arz_Fields keeps this one and clears only
        /// the _Az twin. For example, 1200 and 30 become 1200 and 0.
        /// </summary>
        public double _Tkh_N_P_Kh = 0;

        /// <summary>
        /// Set_Arz_Fields clears this field. Only the inserts and the two full updates send it.
        /// </summary>
        public double _Tkh_N_P_Kh_Az = 0;

        /// <summary>
        /// This field has no _Az twin, so Set_Arz_Fields never changes it. Only the inserts and the
        /// two full updates write it.
        /// </summary>
        public double _Tkh_K_P_Kh = 0;

        /// <summary>
        /// One of the five columns that Update1_Taransaction rewrites. The inserts and both full
        /// updates also write it.
        /// </summary>
        public double _Tkh_A_P_Kh = 0;

        /// <summary>
        /// Set_Arz_Fields clears this field. Update1_Taransaction rewrites _Tkh_A_P_Kh but leaves
        /// this column as stored.
        /// </summary>
        public double _Tkh_A_P_Kh_Az = 0;

        /// <summary>
        /// Also rewritten by Update1_Taransaction, in addition to the inserts and both full
        /// updates.
        /// </summary>
        public double _JM_P_Kh = 0;

        /// <summary>
        /// Set_Arz_Fields clears this field. It is not part of Update1_Taransaction.
        /// </summary>
        public double _JM_P_Kh_Az = 0;

        /// <summary>
        /// Also rewritten by Update1_Taransaction, in addition to the inserts and both full
        /// updates.
        /// </summary>
        public double _JAv_P_Kh = 0;

        /// <summary>
        /// Set_Arz_Fields clears this field. Only the inserts and the two full updates send it.
        /// </summary>
        public double _JAv_P_Kh_Az = 0;

        /// <summary>
        /// Update1_Taransaction does not include this field, so a recalculation through that method
        /// leaves the stored value unchanged.
        /// </summary>
        public double _J_Hz_P_Kh = 0;

        /// <summary>
        /// Set_Arz_Fields clears this field. It is not part of Update1_Taransaction.
        /// </summary>
        public double _J_Hz_P_Kh_Az = 0;

        /// <summary>
        /// This is a double, but it is bound as SqlDbType.Int in every statement that writes it.
        /// </summary>
        public double _Typ_Haz = 0;

        /// <summary>
        /// Also rewritten by Update1_Taransaction, in addition to the inserts and both full
        /// updates.
        /// </summary>
        public double _J_P_Kh = 0;

        /// <summary>
        /// Set_Arz_Fields clears this field. Only the inserts and the two full updates send it.
        /// </summary>
        public double _J_P_Kh_Az = 0;

        /// <summary>
        /// This is the one field of the _J_Tedad_ pair that Update1_Taransaction rewrites.
        /// </summary>
        public double _J_Tedad_Asl_P_Kh = 0;

        /// <summary>
        /// Only the inserts and the two full updates write this field. Update1_Taransaction leaves
        /// the stored value in place.
        /// </summary>
        public double _J_Tedad_Fare_P_Kh = 0;

        /// <summary>
        /// Text written by the inserts and both full updates. No statement in this class filters on
        /// it.
        /// </summary>
        public string _Dsc_P_Kh;

        /// <summary>
        /// Numeric field written by the inserts and both full updates. Set_Arz_Fields does not
        /// touch it.
        /// </summary>
        public double _MAm = 0;

        /// <summary>
        /// _Sh_Sofa, _Sh_R_Anb and _Sh_F_Taraf are text columns. The inserts and both full updates
        /// write them, and no WHERE clause here uses them.
        /// </summary>
        public string _Sh_Sofa;

        public string _Sh_R_Anb;

        public string _Sh_F_Taraf;

        /// <summary>
        /// _Dte_Sar_P_Kh and _Dte_P_Kh are stored as text. Unlike the creation date and time, they
        /// are rewritten by the full updates.
        /// </summary>
        public string _Dte_Sar_P_Kh;

        public string _Dte_P_Kh;

        /// <summary>
        /// _Dte_C_P_Kh and _Tme_C_P_Kh are sent only by the insert methods. The updates never
        /// include them, so they keep the values from the first save.
        /// </summary>
        public string _Dte_C_P_Kh;

        public string _Tme_C_P_Kh;

        /// <summary>
        /// Both booleans are rewritten by every full update. A caller that calls Update without
        /// loading them first writes false, which is their default.
        /// </summary>
        public bool _Controled_P_Kh = false;

        public bool _Haz_Shekan = false;

        /// <summary>
        /// Key of the purchase invoice that this pre-invoice was converted into. Update_N_F_Kh and
        /// Update_N_F_Kh_Taransaction match on this field, not on _ID_tbl_P_Kh. They change every
        /// pre-invoice row that points at the same invoice.
        /// </summary>
        public long _ID_tbl_F_Kh = 0;

        /// <summary>
        /// The inserts, the conversion methods and the Update_N_F_Kh pair write this field. The
        /// full updates do not change it.
        /// </summary>
        public long _N_F_Kh = 0;

        /// <summary>
        /// Only the inserts and the two conversion methods write this field.
        /// </summary>
        public string _C_To_F_Kh_P;

        /// <summary>
        /// The inserts and the Update_IS_Printed_Factor pair write this field as text. No other
        /// statement touches it.
        /// </summary>
        public string _IS_PR;



        /// <summary>
        /// This field is never read by the code shown. Both insert methods bind
        /// GlobalVars.Global_ID_tbl_SalMaly instead, so a value set here is ignored.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;

        /// <summary>
        /// Creator id. Only the inserts send it, and no update changes it afterwards.
        /// </summary>
        public int _ID_tbl_Users = 0;

        /// <summary>
        /// _Dt_Up, _Tm_Up and _ID_tbl_Users_Up make up the change stamp. Chek_AllReady_Updated
        /// compares this stamp to detect that another form has edited the row.
        /// </summary>
        public string _Dt_Up = "";

        /// <summary>
        /// Together with _Dt_Up, this is written by the inserts and both stamp updates.
        /// Chek_AllReady_Updated compares it through ShamsiDate.Check_Time.
        /// </summary>
        public string _Tm_Up = "";

        /// <summary>
        /// Only the two insert methods read this field. The stamp updates take the editor from
        /// dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;



        /// <summary>
        /// Zeroes the currency id, the rate and every field ending in _Az. Call it before saving a
        /// record that carries no foreign-currency amounts. The base amounts without the _Az suffix
        /// are left as they are.
        /// </summary>
        public void Set_Arz_Fields()

        {

            // Only this object's fields change here. Nothing reaches the table until a save method
            // runs.
            _ID_tbl_Arz = 0;

            _Mbg_Arz = 0;

            _Tkh_N_P_Kh_Az = 0;

            _Tkh_A_P_Kh_Az = 0;

            _JM_P_Kh_Az = 0;

            _JAv_P_Kh_Az = 0;

            _J_Hz_P_Kh_Az = 0;

            // _Tkh_K_P_Kh, _MAm and both _J_Tedad_ fields have no _Az twin, so they keep their
            // values after this call.
            _J_P_Kh_Az = 0;

        }



        /// <summary>
        /// Inserts a new row from the current field values. _ID_tbl_P_Kh is not part of the column
        /// list, so the key comes from the table. This method does not read it back.
        /// </summary>
        public void Insert()

        {

            // Opens the connection that docommand uses. The disconnect call at the end of the
            // method is its pair.
            DataLayer.DataAccessLayer.connect();

            // Forty-two columns and forty-two placeholders, matched by position in the two lists.
            // Adding a column means editing both lists and adding a parameter of the same name
            // below.
            string query = @"insert into tbl_P_Kh(Type_tbl_F,Type_Kharid,N_P_Kh,
                                                           ID_tbl_TarafHesab,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                           Tkh_N_P_Kh,
                                                           Tkh_N_P_Kh_Az,
                                                           Tkh_K_P_Kh,
                                                           Tkh_A_P_Kh,
                                                           Tkh_A_P_Kh_Az,
                                                           JM_P_Kh,
                                                           JM_P_Kh_Az,
                                                           JAv_P_Kh,
                                                           JAv_P_Kh_Az,
                                                           J_Hz_P_Kh,
                                                           J_Hz_P_Kh_Az,
                                                           Typ_Haz,
                                                           J_P_Kh,
                                                           J_P_Kh_Az,
                                                           J_Tedad_Asl_P_Kh,
                                                           J_Tedad_Fare_P_Kh,
                                                           Dsc_P_Kh,
                                                           MAm,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Dte_Sar_P_Kh,
                                                           Dte_P_Kh,
                                                           Dte_C_P_Kh,
                                                           Tme_C_P_Kh,
                                                           Controled_P_Kh,
                                                           Haz_Shekan,
                                                           ID_tbl_F_Kh,
                                                           N_F_Kh,
                                                           C_To_F_Kh_P,
                                                           IS_PR, 
                                                           ID_tbl_SalMaly,
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_Type_tbl_F,@_Type_Kharid,@_N_P_Kh,
                                                           @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                           @_Tkh_N_P_Kh,
                                                           @_Tkh_N_P_Kh_Az,
                                                           @_Tkh_K_P_Kh,
                                                           @_Tkh_A_P_Kh,
                                                           @_Tkh_A_P_Kh_Az,
                                                           @_JM_P_Kh,
                                                           @_JM_P_Kh_Az,
                                                           @_JAv_P_Kh,
                                                           @_JAv_P_Kh_Az,
                                                           @_J_Hz_P_Kh,
                                                           @_J_Hz_P_Kh_Az,
                                                           @_Typ_Haz,
                                                           @_J_P_Kh,
                                                           @_J_P_Kh_Az,
                                                           @_J_Tedad_Asl_P_Kh,
                                                           @_J_Tedad_Fare_P_Kh,
                                                           @_Dsc_P_Kh,
                                                           @_MAm,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Dte_Sar_P_Kh,
                                                           @_Dte_P_Kh,
                                                           @_Dte_C_P_Kh,
                                                           @_Tme_C_P_Kh,
                                                           @_Controled_P_Kh,
                                                           @_Haz_Shekan,
                                                           @_ID_tbl_F_Kh,
                                                           @_N_F_Kh,
                                                           @_C_To_F_Kh_P,
                                                           @_IS_PR, 
                                                           @_ID_tbl_SalMaly,
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";



            // AddWithValue(name, value) takes the SqlDbType enum as the initial value. Only the
            // assigned .Value is then sent, so the driver infers each parameter's type from the
            // field's runtime type. A double therefore goes as float, a string as nvarchar, and a
            // long as bigint. Any string field that is still null has no value at send time, which
            // ADO.NET treats as a missing parameter.
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;

            cmd.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;

            cmd.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;

            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

            // The currency id and rate are sent even when they are 0. Set_Arz_Fields is how a
            // caller makes sure they are 0 for a record that has no currency.
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;

            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;

            cmd.Parameters.AddWithValue("_Tkh_N_P_Kh", SqlDbType.Decimal).Value = _Tkh_N_P_Kh;

            cmd.Parameters.AddWithValue("_Tkh_N_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_P_Kh_Az;

            cmd.Parameters.AddWithValue("_Tkh_K_P_Kh", SqlDbType.Decimal).Value = _Tkh_K_P_Kh;

            cmd.Parameters.AddWithValue("_Tkh_A_P_Kh", SqlDbType.Decimal).Value = _Tkh_A_P_Kh;

            cmd.Parameters.AddWithValue("_Tkh_A_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_P_Kh_Az;

            cmd.Parameters.AddWithValue("_JM_P_Kh", SqlDbType.Decimal).Value = _JM_P_Kh;

            cmd.Parameters.AddWithValue("_JM_P_Kh_Az", SqlDbType.Decimal).Value = _JM_P_Kh_Az;

            cmd.Parameters.AddWithValue("_JAv_P_Kh", SqlDbType.Decimal).Value = _JAv_P_Kh;

            cmd.Parameters.AddWithValue("_JAv_P_Kh_Az", SqlDbType.Decimal).Value = _JAv_P_Kh_Az;

            cmd.Parameters.AddWithValue("_J_Hz_P_Kh", SqlDbType.Decimal).Value = _J_Hz_P_Kh;

            cmd.Parameters.AddWithValue("_J_Hz_P_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_P_Kh_Az;

            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;

            cmd.Parameters.AddWithValue("_J_P_Kh", SqlDbType.Decimal).Value = _J_P_Kh;

            cmd.Parameters.AddWithValue("_J_P_Kh_Az", SqlDbType.Decimal).Value = _J_P_Kh_Az;

            cmd.Parameters.AddWithValue("_J_Tedad_Asl_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_P_Kh;

            cmd.Parameters.AddWithValue("_J_Tedad_Fare_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_P_Kh;

            cmd.Parameters.AddWithValue("_Dsc_P_Kh", SqlDbType.NVarChar).Value = _Dsc_P_Kh;

            cmd.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;

            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;

            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;

            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;

            cmd.Parameters.AddWithValue("_Dte_Sar_P_Kh", SqlDbType.NVarChar).Value = _Dte_Sar_P_Kh;

            cmd.Parameters.AddWithValue("_Dte_P_Kh", SqlDbType.NVarChar).Value = _Dte_P_Kh;

            cmd.Parameters.AddWithValue("_Dte_C_P_Kh", SqlDbType.NVarChar).Value = _Dte_C_P_Kh;

            cmd.Parameters.AddWithValue("_Tme_C_P_Kh", SqlDbType.NVarChar).Value = _Tme_C_P_Kh;

            // Both booleans default to false, so a caller that never sets them inserts false.
            cmd.Parameters.AddWithValue("_Controled_P_Kh", SqlDbType.Bit).Value = _Controled_P_Kh;

            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;

            // Stored as given, 0 by default. Every row stored with 0 here is matched by a later
            // Update_N_F_Kh whose _ID_tbl_F_Kh is also 0.
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

            cmd.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;

            cmd.Parameters.AddWithValue("_C_To_F_Kh_P", SqlDbType.NVarChar).Value = _C_To_F_Kh_P;

            // IS_PR goes in as text. Update_IS_Printed_Factor is the only other method that writes
            // it.
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;      



            // The fiscal year always comes from the global setting, so a row is tied to the year
            // that is open when it is inserted.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            // The creator comes from the field. The stamp updates differ: they read the editor
            // from dtPermissionUser.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            // The insert writes the stamp exactly as the caller set it. The default "" and 0 make
            // Chek_AllReady_Updated treat the row as never edited.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;

            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            // Parameters are added to the shared cmd, so they must be cleared after every
            // statement. Otherwise the next call would find parameters with the same names already
            // present.
            docommand(query);



            cmd.Parameters.Clear();



            // Paired with connect() at the top of the method. The next method that is called opens
            // the connection again itself.
            disconnect();

        }



       





        /// <summary>
        /// Overwrites the editable columns of one row. Type_tbl_F, the creation date and time, the
        /// converted-invoice columns, IS_PR, the fiscal year, the creator and the change stamp are
        /// not touched. Call Update_LastUp separately to record the edit.
        /// </summary>
        public void Update()

        {

            // Opens the connection for this single statement, the same way Insert does.
            DataLayer.DataAccessLayer.connect();



            // Thirty columns are set, and the key appears only in the WHERE clause. Thirty-one
            // parameters are bound below to match.
            string query = @"update tbl_P_Kh set N_P_Kh=@_N_P_Kh,
                                                 Type_Kharid=@_Type_Kharid,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_P_Kh=@_Tkh_N_P_Kh,
                                                 Tkh_N_P_Kh_Az=@_Tkh_N_P_Kh_Az,
                                                 Tkh_K_P_Kh=@_Tkh_K_P_Kh,
                                                 Tkh_A_P_Kh=@_Tkh_A_P_Kh,
                                                 Tkh_A_P_Kh_Az=@_Tkh_A_P_Kh_Az,
                                                 JM_P_Kh=@_JM_P_Kh,
                                                 JM_P_Kh_Az=@_JM_P_Kh_Az,
                                                 JAv_P_Kh=@_JAv_P_Kh,
                                                 JAv_P_Kh_Az=@_JAv_P_Kh_Az,
                                                 J_Hz_P_Kh=@_J_Hz_P_Kh,
                                                 J_Hz_P_Kh_Az=@_J_Hz_P_Kh_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_P_Kh=@_J_P_Kh,
                                                 J_P_Kh_Az=@_J_P_Kh_Az,
                                                 J_Tedad_Asl_P_Kh=@_J_Tedad_Asl_P_Kh,
                                                 J_Tedad_Fare_P_Kh=@_J_Tedad_Fare_P_Kh,
                                                 Dsc_P_Kh=@_Dsc_P_Kh,
                                                 MAm=@_MAm,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dte_Sar_P_Kh=@_Dte_Sar_P_Kh,
                                                 Dte_P_Kh=@_Dte_P_Kh,
                                                 Controled_P_Kh=@_Controled_P_Kh,
                                                 Haz_Shekan=@_Haz_Shekan
                                                 where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



            // If no row has this key, the statement changes nothing. This method returns nothing
            // in either case, so the caller cannot tell.
            cmd.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

            // Every listed column is overwritten from the fields. A field the caller has not
            // loaded is written with its default: 0, false, or null for strings.
            cmd.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;

            cmd.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;

            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;

            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;

            cmd.Parameters.AddWithValue("_Tkh_N_P_Kh", SqlDbType.Decimal).Value = _Tkh_N_P_Kh;

            cmd.Parameters.AddWithValue("_Tkh_N_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_P_Kh_Az;

            cmd.Parameters.AddWithValue("_Tkh_K_P_Kh", SqlDbType.Decimal).Value = _Tkh_K_P_Kh;

            cmd.Parameters.AddWithValue("_Tkh_A_P_Kh", SqlDbType.Decimal).Value = _Tkh_A_P_Kh;

            cmd.Parameters.AddWithValue("_Tkh_A_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_P_Kh_Az;

            cmd.Parameters.AddWithValue("_JM_P_Kh", SqlDbType.Decimal).Value = _JM_P_Kh;

            cmd.Parameters.AddWithValue("_JM_P_Kh_Az", SqlDbType.Decimal).Value = _JM_P_Kh_Az;

            cmd.Parameters.AddWithValue("_JAv_P_Kh", SqlDbType.Decimal).Value = _JAv_P_Kh;

            cmd.Parameters.AddWithValue("_JAv_P_Kh_Az", SqlDbType.Decimal).Value = _JAv_P_Kh_Az;

            cmd.Parameters.AddWithValue("_J_Hz_P_Kh", SqlDbType.Decimal).Value = _J_Hz_P_Kh;

            cmd.Parameters.AddWithValue("_J_Hz_P_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_P_Kh_Az;

            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;

            cmd.Parameters.AddWithValue("_J_P_Kh", SqlDbType.Decimal).Value = _J_P_Kh;

            cmd.Parameters.AddWithValue("_J_P_Kh_Az", SqlDbType.Decimal).Value = _J_P_Kh_Az;

            cmd.Parameters.AddWithValue("_J_Tedad_Asl_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_P_Kh;

            cmd.Parameters.AddWithValue("_J_Tedad_Fare_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_P_Kh;

            cmd.Parameters.AddWithValue("_Dsc_P_Kh", SqlDbType.NVarChar).Value = _Dsc_P_Kh;

            cmd.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;

            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;

            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;

            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;

            cmd.Parameters.AddWithValue("_Dte_Sar_P_Kh", SqlDbType.NVarChar).Value = _Dte_Sar_P_Kh;

            cmd.Parameters.AddWithValue("_Dte_P_Kh", SqlDbType.NVarChar).Value = _Dte_P_Kh;

            cmd.Parameters.AddWithValue("_Controled_P_Kh", SqlDbType.Bit).Value = _Controled_P_Kh;

            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
   



            // Runs on the shared cmd, over the connection opened at the start of this method.
            docommand(query);

   



            cmd.Parameters.Clear();



            disconnect();

        }



        /// <summary>
        /// Stamps the row as changed. The user always comes from the first row of
        /// GlobalVars.dtPermissionUser, and _ID_tbl_Users_Up is ignored. int.Parse throws if that
        /// table is empty or the value is not numeric.
        /// </summary>
        public void Update_LastUp()

        {

            DataLayer.DataAccessLayer.connect();

            // Only the three stamp columns change, and the rest of the row is left alone. This is
            // why Update and the stamp can be written by separate calls.
            string query = @"update tbl_P_Kh set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



            cmd.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

            // Date and time come from the fields as text, so the caller must fill _Dt_Up and
            // _Tm_Up first. If they are left at the default "", an empty stamp is written.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;

            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;

            // The cell in row 0 is converted to text and parsed. For example, a cell holding 12
            // sends editor 12, whatever _ID_tbl_Users_Up holds.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());



            // If int.Parse fails, it throws on the line above, before this call, so no update is
            // sent.
            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }



        /// <summary>
        /// Renumbers one row and changes nothing else. This method does not check whether the new
        /// number is already used by another row.
        /// </summary>
        public void Update_Number()

        {

            DataLayer.DataAccessLayer.connect();



            // Only N_P_Kh changes. For example, key 40 with _N_P_Kh 7 sets number 7 on row 40,
            // even if row 41 already has 7.
            string query = @"update tbl_P_Kh set N_P_Kh=@_N_P_Kh where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



            cmd.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

            cmd.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;



            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }





        /// <summary>
        /// Writes the new invoice number to every pre-invoice linked to invoice _ID_tbl_F_Kh. It
        /// keeps them in step when that invoice is renumbered.
        /// </summary>
        public void Update_N_F_Kh()

        {

            DataLayer.DataAccessLayer.connect();



            // The WHERE clause uses the invoice key, so one call can change zero, one or many
            // rows. For example, if rows 5 and 9 both hold ID_tbl_F_Kh 20, then _ID_tbl_F_Kh 20
            // with _N_F_Kh 300 gives both rows N_F_Kh 300.
            string query = @"update tbl_P_Kh set N_F_Kh=@_N_F_Kh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";



            // _ID_tbl_P_Kh is not read here, so it does not matter which row this object was
            // loaded from.
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

            cmd.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;



            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }



        /// <summary>
        /// Stores the printed flag as text in IS_PR.
        /// </summary>
        public void Update_IS_Printed_Factor()

        {

            DataLayer.DataAccessLayer.connect();



            // The text in _IS_PR is stored exactly as given. This method applies no fixed set of
            // values.
            string query = @"update tbl_P_Kh set IS_PR=@_IS_PR where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



            cmd.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;



            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }



        /// <summary>
        /// Records that this pre-invoice became a purchase invoice by storing the invoice key, its
        /// number and C_To_F_Kh_P. It does not create the invoice itself.
        /// </summary>
        public void Convert_PishFactor_To_Factor_Kharid()

        {

            DataLayer.DataAccessLayer.connect();

            // All three link columns change in one statement, so the key, number and C_To_F_Kh_P
            // are written together.
            string query = @"update tbl_P_Kh set ID_tbl_F_Kh=@_ID_tbl_F_Kh,
                                                 N_F_Kh=@_N_F_Kh,
                                                 C_To_F_Kh_P=@_C_To_F_Kh_P
                                                 where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



            cmd.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

            // _ID_tbl_F_Kh and _N_F_Kh must already hold the invoice's key and number. This method
            // does not look either of them up.
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

            cmd.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;

            cmd.Parameters.AddWithValue("_C_To_F_Kh_P", SqlDbType.NVarChar).Value = _C_To_F_Kh_P;



            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }



        /// <summary>
        /// Removes one row by key. This method deletes no related detail rows.
        /// </summary>
        public void Delete_ID_tbl_P_Kh()

        {

            DataLayer.DataAccessLayer.connect();



            // The key is the only filter, and the fiscal year is not checked. A key that is still
            // 0, or that no longer exists, matches nothing and removes nothing.
            string query = @"delete tbl_P_Kh where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



            cmd.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;



            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }



        /// <summary>
        /// Removes every row whose number equals _N_P_Kh in the current fiscal year, for all values
        /// of Type_tbl_F.
        /// </summary>
        public void Delete_N_P_Kh()

        {

            DataLayer.DataAccessLayer.connect();



            // Matches on number and fiscal year. For number 15 in year 3, rows numbered 15 in
            // other years stay, and every row numbered 15 in year 3 goes.
            string query = @"delete tbl_P_Kh where N_P_Kh=@_N_P_Kh and ID_tbl_SalMaly=@_ID_tbl_SalMaly";



            cmd.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;
            // The year is read from GlobalVars when this method is called, so the same _N_P_Kh
            // removes a different set of rows if another year is open.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;



            docommand(query);



            cmd.Parameters.Clear();



            disconnect();

        }







        /// <summary>
        /// Runs raw SQL through dataselect. Callers must build the text themselves, and no
        /// parameters are bound. The parameters are cleared anyway, so a leftover from an earlier
        /// failed call does not reach the next statement.
        /// </summary>
        public DataTable select(string query)

        {

            // This empty table is replaced by the one that dataselect returns.
            DataTable dt = new DataTable();

            // Opened and closed here, like the write methods. The caller passes complete SQL text.
            DataLayer.DataAccessLayer.connect();

            dt = dataselect(query);



            cmd.Parameters.Clear();



            disconnect();



            // Returns whatever dataselect produced. Chek_AllReady_Updated treats a table with zero
            // rows as a missing row.
            return dt;



        }





        /// <summary>
        /// Returns true only when the row still exists in the current fiscal year and its change
        /// stamp still matches dt_Old. dt_Old must be the row as it was read when the form opened,
        /// with Dt_Up, Tm_Up and ID_tbl_Users_Up in row 0. Every false result has already shown a
        /// message to the user, so callers should only abort.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_P_Kh1)

        {

            // Every exception inside, including a missing row 0 in dt_Old or in the second read,
            // goes to the catch below.
            try

            {

                // Used only for the date and time comparisons further down.
                ShamsiDate objShamsiDate = new ShamsiDate();



                // Reused for both reads. Each select call replaces the table.
                DataTable dt = new DataTable();







                // The key and the year are numbers, so concatenating them into the SQL text gives
                // a valid literal. Checking the year as well means a row from another year counts
                // as deleted.
                dt = select("select ID_tbl_P_Kh from tbl_P_Kh where ID_tbl_P_Kh=" + ID_tbl_P_Kh1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());



                // There is no row with this key in the open year, so the method reports it and
                // stops.
                if (dt.Rows.Count <= 0)

                {

                    MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // Returning here skips the stamp read, because there is no row to compare.
                    return false;

                }



                // A second round trip reads only the stamp columns, with the same filter. If the
                // row is deleted between the two reads, Rows[0] below throws and the catch returns
                // false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Kh where ID_tbl_P_Kh=" + ID_tbl_P_Kh1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());



                // An empty or 0 editor means no edit has ever been stamped. Nothing can conflict
                // in that case, so the time check is skipped.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")

                    return true;





                // The order is user, then date, then time. Any one difference means another save
                // has happened since dt_Old was read. Comparing a date and time that have not
                // changed would not catch a second edit by someone else at the same moment.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())

                {

                    MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    // All three conflict branches show the same warning and return false, so the
                    // caller cannot tell which part of the stamp differed.
                    return false;

                }



                // The stored stamp is passed first and the old one second. For example, if both
                // editors are 4 and the dates are equal but the times differ, this test passes and
                // the time test below returns false.
                if (objShamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)

                {

                    MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }



                // Date and time are compared separately through ShamsiDate. Both must match for
                // the row to count as unchanged.
                if (objShamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)

                {

                    MsgBox.ShowMessage(0, ".پیش فاکتور خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }



                // This point is reached only when the editor, date and time all match the copy in
                // dt_Old.
                return true;



            }

            catch (Exception ex)

            {

                // The exception text is shown as it is. The caller then receives the same false as
                // for a real conflict.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;

            }

        }















        /// /////////////////////////////// Transarion /////////////////////////////// 





        public bool Insert_Taransaction()

        {

            // The try covers binding and running the statement, so any exception becomes false
            // instead of reaching the caller.
            try

            {

                // The same forty-two columns and placeholders as Insert. A column added to one of
                // these statements must be added to the other as well.
                string query = @"insert into tbl_P_Kh(Type_tbl_F,Type_Kharid,N_P_Kh,
                                                           ID_tbl_TarafHesab,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                           Tkh_N_P_Kh,
                                                           Tkh_N_P_Kh_Az,
                                                           Tkh_K_P_Kh,
                                                           Tkh_A_P_Kh,
                                                           Tkh_A_P_Kh_Az,
                                                           JM_P_Kh,
                                                           JM_P_Kh_Az,
                                                           JAv_P_Kh,
                                                           JAv_P_Kh_Az,
                                                           J_Hz_P_Kh,
                                                           J_Hz_P_Kh_Az,
                                                           Typ_Haz,
                                                           J_P_Kh,
                                                           J_P_Kh_Az,
                                                           J_Tedad_Asl_P_Kh,
                                                           J_Tedad_Fare_P_Kh,
                                                           Dsc_P_Kh,
                                                           MAm,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Dte_Sar_P_Kh,
                                                           Dte_P_Kh,
                                                           Dte_C_P_Kh,
                                                           Tme_C_P_Kh,
                                                           Controled_P_Kh,
                                                           Haz_Shekan,
                                                           ID_tbl_F_Kh,
                                                           N_F_Kh,
                                                           C_To_F_Kh_P,
                                                           IS_PR, 
                                                           ID_tbl_SalMaly,
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_Type_tbl_F,@_Type_Kharid,@_N_P_Kh,
                                                           @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                           @_Tkh_N_P_Kh,
                                                           @_Tkh_N_P_Kh_Az,
                                                           @_Tkh_K_P_Kh,
                                                           @_Tkh_A_P_Kh,
                                                           @_Tkh_A_P_Kh_Az,
                                                           @_JM_P_Kh,
                                                           @_JM_P_Kh_Az,
                                                           @_JAv_P_Kh,
                                                           @_JAv_P_Kh_Az,
                                                           @_J_Hz_P_Kh,
                                                           @_J_Hz_P_Kh_Az,
                                                           @_Typ_Haz,
                                                           @_J_P_Kh,
                                                           @_J_P_Kh_Az,
                                                           @_J_Tedad_Asl_P_Kh,
                                                           @_J_Tedad_Fare_P_Kh,
                                                           @_Dsc_P_Kh,
                                                           @_MAm,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Dte_Sar_P_Kh,
                                                           @_Dte_P_Kh,
                                                           @_Dte_C_P_Kh,
                                                           @_Tme_C_P_Kh,
                                                           @_Controled_P_Kh,
                                                           @_Haz_Shekan,
                                                           @_ID_tbl_F_Kh,
                                                           @_N_F_Kh,
                                                           @_C_To_F_Kh_P,
                                                           @_IS_PR, 
                                                           @_ID_tbl_SalMaly,
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";



                // Parameters go on cmd1, not on cmd, so a non-transaction call made in between
                // works on a separate collection.
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;

                cmd1.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;

                cmd1.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;

                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;

                cmd1.Parameters.AddWithValue("_Tkh_N_P_Kh", SqlDbType.Decimal).Value = _Tkh_N_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_N_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_Tkh_K_P_Kh", SqlDbType.Decimal).Value = _Tkh_K_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_A_P_Kh", SqlDbType.Decimal).Value = _Tkh_A_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_A_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_JM_P_Kh", SqlDbType.Decimal).Value = _JM_P_Kh;

                cmd1.Parameters.AddWithValue("_JM_P_Kh_Az", SqlDbType.Decimal).Value = _JM_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_JAv_P_Kh", SqlDbType.Decimal).Value = _JAv_P_Kh;

                cmd1.Parameters.AddWithValue("_JAv_P_Kh_Az", SqlDbType.Decimal).Value = _JAv_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_J_Hz_P_Kh", SqlDbType.Decimal).Value = _J_Hz_P_Kh;

                cmd1.Parameters.AddWithValue("_J_Hz_P_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;

                cmd1.Parameters.AddWithValue("_J_P_Kh", SqlDbType.Decimal).Value = _J_P_Kh;

                cmd1.Parameters.AddWithValue("_J_P_Kh_Az", SqlDbType.Decimal).Value = _J_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_P_Kh;

                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_P_Kh;

                cmd1.Parameters.AddWithValue("_Dsc_P_Kh", SqlDbType.NVarChar).Value = _Dsc_P_Kh;

                cmd1.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;

                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;

                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;

                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;

                cmd1.Parameters.AddWithValue("_Dte_Sar_P_Kh", SqlDbType.NVarChar).Value = _Dte_Sar_P_Kh;

                cmd1.Parameters.AddWithValue("_Dte_P_Kh", SqlDbType.NVarChar).Value = _Dte_P_Kh;

                cmd1.Parameters.AddWithValue("_Dte_C_P_Kh", SqlDbType.NVarChar).Value = _Dte_C_P_Kh;

                cmd1.Parameters.AddWithValue("_Tme_C_P_Kh", SqlDbType.NVarChar).Value = _Tme_C_P_Kh;

                cmd1.Parameters.AddWithValue("_Controled_P_Kh", SqlDbType.Bit).Value = _Controled_P_Kh;

                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;

                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

                cmd1.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;

                cmd1.Parameters.AddWithValue("_C_To_F_Kh_P", SqlDbType.NVarChar).Value = _C_To_F_Kh_P;

                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;



                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                // The creator and the stamp come from the fields, as in Insert, so the editor
                // defaults to 0 here too.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;

                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;

                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // docommand1 reports success as a bool. Both branches clear cmd1's parameters
                // before returning, so the next statement in the same transaction starts with an
                // empty collection.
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

            catch (Exception ex)

            {

                // No message is shown. False is the only signal, and the caller decides whether to
                // roll back.
                return false;

            }

        }



        /// <summary>
        /// Transaction version of Update, with the same column set. The change stamp is still
        /// written separately, through Update_LastUp_Taransaction.
        /// </summary>
        public bool Update_Taransaction()

        {

            // Any exception while binding or running the statement becomes false.
            try

            {



                // The same thirty SET columns as Update, keyed on ID_tbl_P_Kh.
                string query = @"update tbl_P_Kh set N_P_Kh=@_N_P_Kh,
                                                 Type_Kharid=@_Type_Kharid,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_P_Kh=@_Tkh_N_P_Kh,
                                                 Tkh_N_P_Kh_Az=@_Tkh_N_P_Kh_Az,
                                                 Tkh_K_P_Kh=@_Tkh_K_P_Kh,
                                                 Tkh_A_P_Kh=@_Tkh_A_P_Kh,
                                                 Tkh_A_P_Kh_Az=@_Tkh_A_P_Kh_Az,
                                                 JM_P_Kh=@_JM_P_Kh,
                                                 JM_P_Kh_Az=@_JM_P_Kh_Az,
                                                 JAv_P_Kh=@_JAv_P_Kh,
                                                 JAv_P_Kh_Az=@_JAv_P_Kh_Az,
                                                 J_Hz_P_Kh=@_J_Hz_P_Kh,
                                                 J_Hz_P_Kh_Az=@_J_Hz_P_Kh_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_P_Kh=@_J_P_Kh,
                                                 J_P_Kh_Az=@_J_P_Kh_Az,
                                                 J_Tedad_Asl_P_Kh=@_J_Tedad_Asl_P_Kh,
                                                 J_Tedad_Fare_P_Kh=@_J_Tedad_Fare_P_Kh,
                                                 Dsc_P_Kh=@_Dsc_P_Kh,
                                                 MAm=@_MAm,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dte_Sar_P_Kh=@_Dte_Sar_P_Kh,
                                                 Dte_P_Kh=@_Dte_P_Kh,
                                                 Controled_P_Kh=@_Controled_P_Kh,
                                                 Haz_Shekan=@_Haz_Shekan
                                                 where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                // A field that the caller did not load is written with its default, exactly as in
                // Update.
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

                cmd1.Parameters.AddWithValue("_Type_Kharid", SqlDbType.NVarChar).Value = _Type_Kharid;

                cmd1.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;

                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;

                cmd1.Parameters.AddWithValue("_Tkh_N_P_Kh", SqlDbType.Decimal).Value = _Tkh_N_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_N_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_N_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_Tkh_K_P_Kh", SqlDbType.Decimal).Value = _Tkh_K_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_A_P_Kh", SqlDbType.Decimal).Value = _Tkh_A_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_A_P_Kh_Az", SqlDbType.Decimal).Value = _Tkh_A_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_JM_P_Kh", SqlDbType.Decimal).Value = _JM_P_Kh;

                cmd1.Parameters.AddWithValue("_JM_P_Kh_Az", SqlDbType.Decimal).Value = _JM_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_JAv_P_Kh", SqlDbType.Decimal).Value = _JAv_P_Kh;

                cmd1.Parameters.AddWithValue("_JAv_P_Kh_Az", SqlDbType.Decimal).Value = _JAv_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_J_Hz_P_Kh", SqlDbType.Decimal).Value = _J_Hz_P_Kh;

                cmd1.Parameters.AddWithValue("_J_Hz_P_Kh_Az", SqlDbType.Decimal).Value = _J_Hz_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;

                cmd1.Parameters.AddWithValue("_J_P_Kh", SqlDbType.Decimal).Value = _J_P_Kh;

                cmd1.Parameters.AddWithValue("_J_P_Kh_Az", SqlDbType.Decimal).Value = _J_P_Kh_Az;

                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_P_Kh;

                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Fare_P_Kh;

                cmd1.Parameters.AddWithValue("_Dsc_P_Kh", SqlDbType.NVarChar).Value = _Dsc_P_Kh;

                cmd1.Parameters.AddWithValue("_MAm", SqlDbType.Decimal).Value = _MAm;

                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;

                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;

                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;

                cmd1.Parameters.AddWithValue("_Dte_Sar_P_Kh", SqlDbType.NVarChar).Value = _Dte_Sar_P_Kh;

                cmd1.Parameters.AddWithValue("_Dte_P_Kh", SqlDbType.NVarChar).Value = _Dte_P_Kh;

                cmd1.Parameters.AddWithValue("_Controled_P_Kh", SqlDbType.Bit).Value = _Controled_P_Kh;

                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;







                // A false from docommand1 is passed on. Earlier statements run on cmd1 stay part
                // of the open transaction until the caller commits or rolls back.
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

            catch (Exception ex)

            {

                // No message here either. The caller has to inspect the result.
                return false;

            }

        }



        /// <summary>
        /// Rewrites only the totals and the main quantity of one row. It is meant for recalculating
        /// the row after its item lines change inside the same transaction. The _Az amounts,
        /// discounts and other totals are kept.
        /// </summary>
        public bool Update1_Taransaction()

        {

            // Any exception becomes false, as in the other transaction methods.
            try

            {



                // Five columns change: Tkh_A_P_Kh, JM_P_Kh, JAv_P_Kh, J_P_Kh and J_Tedad_Asl_P_Kh.
                // Only those five fields need to be current before the call.
                string query = @"update tbl_P_Kh set Tkh_A_P_Kh=@_Tkh_A_P_Kh,
                                                 JM_P_Kh=@_JM_P_Kh,
                                                 JAv_P_Kh=@_JAv_P_Kh,
                                                 J_P_Kh=@_J_P_Kh,
                                                 J_Tedad_Asl_P_Kh=@_J_Tedad_Asl_P_Kh
                                                 where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                // For example, after item lines change, setting the five fields to their new
                // values and calling this method leaves J_Tedad_Fare_P_Kh and every _Az column as
                // they were stored.
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

                cmd1.Parameters.AddWithValue("_Tkh_A_P_Kh", SqlDbType.Decimal).Value = _Tkh_A_P_Kh;

                cmd1.Parameters.AddWithValue("_JM_P_Kh", SqlDbType.Decimal).Value = _JM_P_Kh;

                cmd1.Parameters.AddWithValue("_JAv_P_Kh", SqlDbType.Decimal).Value = _JAv_P_Kh;

                cmd1.Parameters.AddWithValue("_J_P_Kh", SqlDbType.Decimal).Value = _J_P_Kh;

                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_P_Kh", SqlDbType.Decimal).Value = _J_Tedad_Asl_P_Kh;





                // The result of docommand1 is returned unchanged, after cmd1 has been cleared.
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

            catch (Exception ex)

            {

                // A failure while binding the parameters also ends here as false.
                return false;

            }

        }



        /// <summary>
        /// Same rule as Update_LastUp. The user always comes from dtPermissionUser row 0. A parse
        /// failure is caught and returns false.
        /// </summary>
        public bool Update_LastUp_Taransaction()

        {

            try

            {

                // The same three stamp columns as Update_LastUp, run on cmd1.
                string query = @"update tbl_P_Kh set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

                // The caller must set _Dt_Up and _Tm_Up. The editor is not taken from a field.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;

                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;

                // If this line throws, nothing is sent, because docommand1 has not run yet.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());



                // On success, the stamp is pending in the transaction together with the caller's
                // other statements.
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

            catch (Exception ex)

            {

                // A missing row in dtPermissionUser lands here as false.
                return false;

            }

        }



        /// <summary>
        /// Renumbers one row inside the transaction. This method does not check for duplicate
        /// numbers.
        /// </summary>
        public bool Update_Number_Taransaction()

        {

            try

            {

                // Only N_P_Kh on the keyed row changes, and there is no check for duplicates.
                string query = @"update tbl_P_Kh set N_P_Kh=@_N_P_Kh where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

                cmd1.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;



                // Returning docommand1's result lets the caller stop and roll back if the
                // renumbering failed.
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

            catch (Exception ex)

            {

                // Any exception becomes false without a message.
                return false;

            }

        }





        /// <summary>
        /// Inside the transaction, updates every pre-invoice that is linked to invoice
        /// _ID_tbl_F_Kh.
        /// </summary>
        public bool Update_N_F_Kh_Taransaction()

        {

            try

            {

                // Matches on the invoice key rather than the row key, so _ID_tbl_P_Kh plays no
                // part here.
                string query = @"update tbl_P_Kh set N_F_Kh=@_N_F_Kh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";



                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

                cmd1.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;



                // Zero matching rows still counts as whatever docommand1 reports. This method adds
                // no check of its own.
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

            catch (Exception ex)

            {

                // Any exception becomes false without a message.
                return false;

            }

        }



        /// <summary>
        /// Transaction counterpart of Update_IS_Printed_Factor. It writes IS_PR for the row
        /// _ID_tbl_P_Kh on cmd1 and returns false on failure or on an exception.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()

        {

            try

            {

                // Only IS_PR changes on the keyed row.
                string query = @"update tbl_P_Kh set IS_PR=@_IS_PR where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;



                // Both branches clear cmd1 before returning.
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

            catch (Exception ex)

            {

                return false;

            }

        }



        /// <summary>
        /// Transaction version of the conversion record. Run it in the same transaction that
        /// inserts the purchase invoice, so that both are kept or rolled back together.
        /// </summary>
        public bool Convert_PishFactor_To_Factor_Kharid_Taransaction()

        {

            try

            {

                // The same three columns as the non-transaction conversion, written together in
                // one statement.
                string query = @"update tbl_P_Kh set ID_tbl_F_Kh=@_ID_tbl_F_Kh,
                                                 N_F_Kh=@_N_F_Kh,
                                                 C_To_F_Kh_P=@_C_To_F_Kh_P
                                                 where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;

                // The invoice key and number must be in the fields before this runs. They are
                // written exactly as given.
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;

                cmd1.Parameters.AddWithValue("_N_F_Kh", SqlDbType.BigInt).Value = _N_F_Kh;

                cmd1.Parameters.AddWithValue("_C_To_F_Kh_P", SqlDbType.NVarChar).Value = _C_To_F_Kh_P;



                // If this returns false, the caller's rollback also undoes the invoice written in
                // the same transaction.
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

            catch (Exception ex)

            {

                // Any exception becomes false without a message.
                return false;

            }

        }



        /// <summary>
        /// Deletes by key inside the caller's transaction. The result of docommand1 is returned,
        /// and any exception becomes false.
        /// </summary>
        public bool Delete_ID_tbl_P_Kh_Taransaction()

        {

            try

            {

                // The key is the only filter, and the fiscal year is not checked.
                string query = @"delete tbl_P_Kh where ID_tbl_P_Kh=@_ID_tbl_P_Kh";



                cmd1.Parameters.AddWithValue("_ID_tbl_P_Kh", SqlDbType.BigInt).Value = _ID_tbl_P_Kh;



                // Both branches clear cmd1 before returning.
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

            catch (Exception ex)

            {

                return false;

            }

        }



        /// <summary>
        /// Deletes every row with this number in the current fiscal year, inside the transaction.
        /// </summary>
        public bool Delete_N_P_Kh_Taransaction()

        {

            try

            {

                // The same filter as Delete_N_P_Kh: number plus the open fiscal year, with no type
                // condition.
                string query = @"delete tbl_P_Kh where N_P_Kh=@_N_P_Kh and ID_tbl_SalMaly=@_ID_tbl_SalMaly";



                cmd1.Parameters.AddWithValue("_N_P_Kh", SqlDbType.BigInt).Value = _N_P_Kh;
                // The year is read from GlobalVars when this method is called.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;



                // A statement that removes no rows is still reported as whatever docommand1
                // returns.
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

            catch (Exception ex)

            {

                // Any exception becomes false without a message.
                return false;

            }

        }







        /// <summary>
        /// Raw-SQL read on cmd1. It can see uncommitted rows written earlier in the same
        /// transaction. Unlike the other _Taransaction methods, it does not catch exceptions.
        /// </summary>
        public DataTable select_Taransaction(string query)

        {

            // This empty table is replaced by the one that dataselect1 returns.
            DataTable dt = new DataTable();



            // No connect or disconnect happens here, so the caller's connection and transaction
            // stay open after the read.
            dt = dataselect1(query);



            // Clearing here keeps leftover parameters out of the next statement in the same
            // transaction.
            cmd1.Parameters.Clear();



            // Returns the table. An exception from dataselect1 reaches the caller with the
            // transaction still open.
            return dt;



        }













    }

}
