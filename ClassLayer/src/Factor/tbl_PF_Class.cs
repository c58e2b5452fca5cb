/*
 * Moves one pro-forma row of tbl_PF between the public fields below and SQL Server, using the
 * command objects inherited from DataAccessLayer. A caller fills the fields and then calls one
 * writer. Each writer binds only the fields its fixed statement names, runs the statement, and
 * clears the parameters so the shared command starts empty for the next call. An edit works in
 * three steps: Chek_AllReady_Updated compares the stamp read at load time, then the save runs,
 * then a LastUp method restamps the row. That order is what lets the next check see the change.
 * The _Taransaction twins repeat each statement on cmd1 and report the outcome as a bool rather
 * than managing a connection.
 */
using DataLayer;
using System.Data;
using System;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Holds one row of tbl_PF in public fields and writes it through the base class's shared
    /// commands. Methods without the Taransaction suffix open and close their own connection on
    /// cmd. The Taransaction methods run on cmd1 and never connect, commit or roll back, so the
    /// caller must open the connection and transaction first and finish it afterwards.
    /// </summary>
    public class tbl_PF_Class : DataAccessLayer
    {
        //ستون های جدول tbl_PF
        public long _ID_tbl_PF;
        /// <summary>
        /// Sent only by Insert and Insert_Taransaction. No update statement here sets Type_tbl_F,
        /// so the value given at insert stays. It starts as null, so assign it before inserting.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// Written by both inserts and both full updates. It starts as null, so give it a value,
        /// even an empty string, before any of them.
        /// </summary>
        public string _Type_Forosh;
        /// <summary>
        /// Written by the inserts and full updates, and rewritten alone by the Update_Number pair.
        /// Together with the current fiscal year it is also the key of the Delete_N_PF pair, so if
        /// it is left at 0 those deletes target rows numbered 0.
        /// </summary>
        public long _N_PF;
        /// <summary>
        /// This id and the two below are sent as BigInt exactly as held. No lookup in this class
        /// checks that a matching row exists elsewhere.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public long _ID_tbl_Partner_Branch;
        public long _ID_tbl_Bzy;
        /// <summary>
        /// Starts at 0 and is sent as Int. Set_Arz_Fields does not reset it, so an object reused
        /// for a second invoice keeps the previous value unless it is assigned again.
        /// </summary>
        public int _ID_tbl_Arz = 0;
        /// <summary>
        /// Written only together with the totals, by the inserts and full updates. No method here
        /// writes it on its own.
        /// </summary>
        public double _Mbg_Arz = 0;//مبلغ ارز مجموع
        /// <summary>
        /// Several totals come in pairs, a plain field and an _Az twin. Set_Arz_Fields zeroes only
        /// the twins, so after that call a pair can hold different values, for example 500000 here
        /// and 0 in _Tkh_N_PF_Az.
        /// </summary>
        public double _Tkh_N_PF = 0;
        public double _Tkh_N_PF_Az = 0;
        /// <summary>
        /// Has no _Az twin, so Set_Arz_Fields never changes it.
        /// </summary>
        public double _Tkh_K_PF = 0;
        /// <summary>
        /// Besides the inserts and full updates, Update1_Taransaction rewrites this field alone
        /// with _JM_PF, _JAv_PF, _J_PF and _J_Tedad_Asl_PF.
        /// </summary>
        public double _Tkh_A_PF = 0;
        public double _Tkh_A_PF_Az = 0;
        /// <summary>
        /// No initializer, but a C# double field still starts at 0, so an unset total is written as
        /// 0, not NULL.
        /// </summary>
        public double _JM_PF;
        public double _JM_PF_Az = 0;
        /// <summary>
        /// One of the five columns Update1_Taransaction rewrites. Its _Az twin is not among them.
        /// </summary>
        public double _JAv_PF;
        public double _JAv_PF_Az = 0;
        /// <summary>
        /// Not in Update1_Taransaction's column list, so that path leaves the stored value as it
        /// is.
        /// </summary>
        public double _J_Hz_PF = 0;
        public double _J_Hz_PF_Az = 0;
        /// <summary>
        /// Held as a double even though its parameter is labelled Int. A fractional value such as
        /// 1.5 is sent as is, and what the column keeps then depends on the column's type.
        /// </summary>
        public double _Typ_Haz = 0;
        /// <summary>
        /// Rewritten by Update1_Taransaction as well as by the inserts and full updates.
        /// </summary>
        public double _J_PF = 0;
        public double _J_PF_Az = 0;
        /// <summary>
        /// Both counts are doubles. Update1_Taransaction rewrites this one but not
        /// _J_Tedad_Fare_PF, so the two can drift apart on that path.
        /// </summary>
        public double _J_Tedad_Asl_PF;
        public double _J_Tedad_Fare_PF;
        /// <summary>
        /// Starts as null. Assign text before any insert or full update, since both send it.
        /// </summary>
        public string _Dc_PF;
        /// <summary>
        /// Stored exactly as given by the inserts, the full updates and the Update_Profit_Factor
        /// pair. Nothing in this class derives it from the other fields.
        /// </summary>
        public double _Pf_F = 0;
        /// <summary>
        /// Written by the inserts and full updates, and also on its own, with _Pdsh_Bzy, by the
        /// Update_Porsant_Padash_Bazaryab pair.
        /// </summary>
        public double _Prsnt_Bzy = 0;
        public double _Pdsh_Bzy = 0;
        /// <summary>
        /// These three text fields have no initializer. The inserts and full updates send all of
        /// them, so each needs a non-null value first.
        /// </summary>
        public string _Sh_Sofa;
        public string _Sh_R_Anb;
        public string _Sh_F_Taraf;
        /// <summary>
        /// Dates and times are kept and sent as text, so they are stored in whatever format the
        /// caller supplies. Nothing here parses them.
        /// </summary>
        public string _Dt_Sar_PF;
        public string _Dt_PF;
        public string _Dt_C_PF;
        public string _Tm_C_PF;
        /// <summary>
        /// Sent as Bit, so true is stored as 1 and the default false as 0.
        /// </summary>
        public bool _Conred_PF;
        public bool _Haz_Shekan;
        /// <summary>
        /// Stays 0 until a conversion sets it. In the Update_N_F_Kh pair it is the row filter, not
        /// a value being written.
        /// </summary>
        public long _ID_tbl_FF;
        /// <summary>
        /// Written by the inserts, the Convert pair and the Update_N_F_Kh pair. The full updates
        /// leave it untouched.
        /// </summary>
        public long _N_F;
        /// <summary>
        /// Text written by the inserts and the Convert pair. It starts as null, which the inserts
        /// send as is.
        /// </summary>
        public string _C_To_F_P;
        /// <summary>
        /// Text written by the inserts and the print-mark pair. It also starts as null.
        /// </summary>
        public string _IS_PR;
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Read only by the two inserts. No update here changes the stored creator.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// The empty default means an insert that does not set this stores an empty date.
        /// Chek_AllReady_Updated's first shortcut looks only at the editor id, not at this date.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Read only by the two inserts. Both LastUp methods take the editor id from
        /// GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Zeroes every currency-side total for invoices kept without a currency. _ID_tbl_Arz and
        /// _Mbg_Arz are left as they are, so set them separately if needed.
        /// </summary>
        public void Set_Arz_Fields()
        {
            // Call this after the totals are filled and before the write. Any later assignment to
            // an _Az field would undo the zeroing.
            _Tkh_N_PF_Az = 0;
            _Tkh_A_PF_Az = 0;
            _JM_PF_Az = 0;
            _JAv_PF_Az = 0;
            _J_Hz_PF_Az = 0;
            _J_PF_Az = 0;
        }

        #region متدهای اجرای عملیات
        /// <summary>
        /// Writes all fields as a new row. The identity ID_tbl_PF is not read back into _ID_tbl_PF,
        /// so later by-id calls on this object need it set from a fresh select.
        /// </summary>
        public void Insert()
        {
            // Opens the connection used by cmd. Each plain method pairs this call with disconnect
            // as its last step.
            connect();

            // The column list and the values list must stay in the same order, pair by pair.
            // ID_tbl_PF is left out of both, so the table supplies the key.
            string query = @"insert into tbl_PF(Type_tbl_F,Type_Forosh,N_PF,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Partner_Branch,
                                                ID_tbl_Bzy,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Tkh_N_PF,
                                                Tkh_N_PF_Az,
                                                Tkh_K_PF,
                                                Tkh_A_PF,
                                                Tkh_A_PF_Az,
                                                JM_PF,
                                                JM_PF_Az,
                                                JAv_PF,
                                                JAv_PF_Az,
                                                J_Hz_PF,
                                                J_Hz_PF_Az,
                                                Typ_Haz,
                                                J_PF,
                                                J_PF_Az,
                                                J_Tedad_Asl_PF,
                                                J_Tedad_Fare_PF,
                                                Dc_PF,
                                                Pf_F,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_Sar_PF,
                                                Dt_PF,
                                                Dt_C_PF,
                                                Tm_C_PF,
                                                Conred_PF,
                                                Haz_Shekan,
                                                ID_tbl_FF,
                                                N_F,
                                                C_To_F_P,
                                                IS_PR, 
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_Type_Forosh,@_N_PF,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Partner_Branch,
                                                @_ID_tbl_Bzy,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Tkh_N_PF,
                                                @_Tkh_N_PF_Az,
                                                @_Tkh_K_PF,
                                                @_Tkh_A_PF,
                                                @_Tkh_A_PF_Az,
                                                @_JM_PF,
                                                @_JM_PF_Az,
                                                @_JAv_PF,
                                                @_JAv_PF_Az,
                                                @_J_Hz_PF,
                                                @_J_Hz_PF_Az,
                                                @_Typ_Haz,
                                                @_J_PF,
                                                @_J_PF_Az,
                                                @_J_Tedad_Asl_PF,
                                                @_J_Tedad_Fare_PF,
                                                @_Dc_PF,
                                                @_Pf_F,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_Sar_PF,
                                                @_Dt_PF,
                                                @_Dt_C_PF,
                                                @_Tm_C_PF,
                                                @_Conred_PF,
                                                @_Haz_Shekan,
                                                @_ID_tbl_FF,
                                                @_N_F,
                                                @_C_To_F_P,
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // In AddWithValue the second argument is the initial value, not a type. The type sent
            // follows the field assigned to Value afterwards, so the doubles go as float rather
            // than decimal. String fields must not be null, or SQL Server reports the parameter as
            // not supplied.
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            // Names are given without the leading @. SqlClient adds it, so each name must equal
            // its placeholder in the text minus the @.
            cmd.Parameters.AddWithValue("_Type_Forosh", SqlDbType.NVarChar).Value = _Type_Forosh;
            // A long value infers BigInt, so the label and the sent type agree here.
            cmd.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = _N_PF;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            // An int value infers Int, matching the label.
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            // A double infers Float. Some decimal fractions have no exact binary form, so a value
            // such as 0.1 reaches the column as the nearest double, and the server then converts
            // it to the column's type.
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Tkh_N_PF", SqlDbType.Decimal).Value = _Tkh_N_PF;
            cmd.Parameters.AddWithValue("_Tkh_N_PF_Az", SqlDbType.Decimal).Value = _Tkh_N_PF_Az;
            cmd.Parameters.AddWithValue("_Tkh_K_PF", SqlDbType.Decimal).Value = _Tkh_K_PF;
            cmd.Parameters.AddWithValue("_Tkh_A_PF", SqlDbType.Decimal).Value = _Tkh_A_PF;
            cmd.Parameters.AddWithValue("_Tkh_A_PF_Az", SqlDbType.Decimal).Value = _Tkh_A_PF_Az;
            cmd.Parameters.AddWithValue("_JM_PF", SqlDbType.Decimal).Value = _JM_PF;
            cmd.Parameters.AddWithValue("_JM_PF_Az", SqlDbType.Decimal).Value = _JM_PF_Az;
            cmd.Parameters.AddWithValue("_JAv_PF", SqlDbType.Decimal).Value = _JAv_PF;
            cmd.Parameters.AddWithValue("_JAv_PF_Az", SqlDbType.Decimal).Value = _JAv_PF_Az;
            cmd.Parameters.AddWithValue("_J_Hz_PF", SqlDbType.Decimal).Value = _J_Hz_PF;
            cmd.Parameters.AddWithValue("_J_Hz_PF_Az", SqlDbType.Decimal).Value = _J_Hz_PF_Az;
            // Typ_Haz is a double field sent to a column parameter named as Int. Its value follows
            // the double, so 1.0 arrives as 1.
            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_PF", SqlDbType.Decimal).Value = _J_PF;
            cmd.Parameters.AddWithValue("_J_PF_Az", SqlDbType.Decimal).Value = _J_PF_Az;
            // The counts follow the same double-to-Float path as the amounts.
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_PF", SqlDbType.Decimal).Value = _J_Tedad_Asl_PF;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_PF", SqlDbType.Decimal).Value = _J_Tedad_Fare_PF;
            // Sent even when it is null. Give it text first, as the note above explains.
            cmd.Parameters.AddWithValue("_Dc_PF", SqlDbType.NVarChar).Value = _Dc_PF;
            cmd.Parameters.AddWithValue("_Pf_F", SqlDbType.Decimal).Value = _Pf_F;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
            // The three text fields below take the same null rule as _Dc_PF.
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            // The four date and time strings are stored as the exact text held, with no format
            // check here.
            cmd.Parameters.AddWithValue("_Dt_Sar_PF", SqlDbType.NVarChar).Value = _Dt_Sar_PF;
            cmd.Parameters.AddWithValue("_Dt_PF", SqlDbType.NVarChar).Value = _Dt_PF;
            cmd.Parameters.AddWithValue("_Dt_C_PF", SqlDbType.NVarChar).Value = _Dt_C_PF;
            cmd.Parameters.AddWithValue("_Tm_C_PF", SqlDbType.NVarChar).Value = _Tm_C_PF;
            // A bool infers Bit, so true is stored as 1.
            cmd.Parameters.AddWithValue("_Conred_PF", SqlDbType.Bit).Value = _Conred_PF;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            // The link fields are inserted as held. The Convert pair later overwrites ID_tbl_FF,
            // N_F and C_To_F_P on the row.
            cmd.Parameters.AddWithValue("_ID_tbl_FF", SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_N_F", SqlDbType.BigInt).Value = _N_F;
            cmd.Parameters.AddWithValue("_C_To_F_P", SqlDbType.NVarChar).Value = _C_To_F_P;
            // Inserted as the text held. The print-mark pair can change it afterwards.
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            // The fiscal year comes from GlobalVars.Global_ID_tbl_SalMaly, not from
            // _ID_tbl_SalMaly, so setting the field has no effect on the stored row.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The editor stamp is written as given in the fields. A new row usually carries empty
            // dates and a zero editor, which Chek_AllReady_Updated reads as never edited.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;//هر تغییری در همه جا باید که انجام شود
            // Inserted as held. Update_LastUp later replaces this stamp.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor id defaults to 0, and Chek_AllReady_Updated treats an editor id of 0 as
            // never edited.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Runs the insert with all the parameters bound above. Its result is not checked here.
            base.docommand(query);
            // Parameters are cleared after each call because cmd is shared. Leftover names would
            // clash with the next method's parameters.
            cmd.Parameters.Clear();
            // Closes the connection that connect opened at the start of this method.
            base.disconnect();
        }

        /// <summary>
        /// Rewrites the invoice's own values and totals for the row whose id is _ID_tbl_PF. No row
        /// changes if the id no longer exists, and no error is raised, so check with
        /// Chek_AllReady_Updated first.
        /// </summary>
        public void Update()
        {
            // Opens cmd's connection for this single statement.
            connect();

            // Type_tbl_F, ID_tbl_FF, N_F, C_To_F_P, IS_PR, the fiscal year, the creator and the
            // edit stamp are left untouched. These have their own methods, so a full Update does
            // not undo a conversion or print mark.
            string query = @"update tbl_PF set N_PF=@_N_PF,
                                                 Type_Forosh=@_Type_Forosh,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch,
                                                 ID_tbl_Bzy=@_ID_tbl_Bzy,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_PF=@_Tkh_N_PF,
                                                 Tkh_N_PF_Az=@_Tkh_N_PF_Az,
                                                 Tkh_K_PF=@_Tkh_K_PF,
                                                 Tkh_A_PF=@_Tkh_A_PF,
                                                 Tkh_A_PF_Az=@_Tkh_A_PF_Az,
                                                 JM_PF=@_JM_PF,
                                                 JM_PF_Az=@_JM_PF_Az,
                                                 JAv_PF=@_JAv_PF,
                                                 JAv_PF_Az=@_JAv_PF_Az,
                                                 J_Hz_PF=@_J_Hz_PF,
                                                 J_Hz_PF_Az=@_J_Hz_PF_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_PF=@_J_PF,
                                                 J_PF_Az=@_J_PF_Az,
                                                 J_Tedad_Asl_PF=@_J_Tedad_Asl_PF,
                                                 J_Tedad_Fare_PF=@_J_Tedad_Fare_PF,
                                                 Dc_PF=@_Dc_PF,
                                                 Pf_F=@_Pf_F,
                                                 Prsnt_Bzy=@_Prsnt_Bzy,
                                                 Pdsh_Bzy=@_Pdsh_Bzy,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_PF=@_Dt_Sar_PF,
                                                 Dt_PF=@_Dt_PF,
                                                 Dt_C_PF=@_Dt_C_PF,
                                                 Tm_C_PF=@_Tm_C_PF,
                                                 Conred_PF=@_Conred_PF,
                                                 Haz_Shekan=@_Haz_Shekan
                                                 where ID_tbl_PF=@_ID_tbl_PF";
            //برای کاربرانی که ارز ندارند، ستون های ارزی به صورت صفر اینزرت می شوند
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = _ID_tbl_PF;
            // Parameters bind by name, so adding the key first does not matter. _Type_tbl_F is not
            // added because the SET list does not use it.
            cmd.Parameters.AddWithValue("_Type_Forosh", SqlDbType.NVarChar).Value = _Type_Forosh;
            cmd.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = _N_PF;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
            // The amounts below follow the same double-to-Float path as in Insert, and the SET
            // list names each of them.
            cmd.Parameters.AddWithValue("_Tkh_N_PF", SqlDbType.Decimal).Value = _Tkh_N_PF;
            cmd.Parameters.AddWithValue("_Tkh_N_PF_Az", SqlDbType.Decimal).Value = _Tkh_N_PF_Az;
            cmd.Parameters.AddWithValue("_Tkh_K_PF", SqlDbType.Decimal).Value = _Tkh_K_PF;
            cmd.Parameters.AddWithValue("_Tkh_A_PF", SqlDbType.Decimal).Value = _Tkh_A_PF;
            cmd.Parameters.AddWithValue("_Tkh_A_PF_Az", SqlDbType.Decimal).Value = _Tkh_A_PF_Az;
            cmd.Parameters.AddWithValue("_JM_PF", SqlDbType.Decimal).Value = _JM_PF;
            cmd.Parameters.AddWithValue("_JM_PF_Az", SqlDbType.Decimal).Value = _JM_PF_Az;
            cmd.Parameters.AddWithValue("_JAv_PF", SqlDbType.Decimal).Value = _JAv_PF;
            cmd.Parameters.AddWithValue("_JAv_PF_Az", SqlDbType.Decimal).Value = _JAv_PF_Az;
            cmd.Parameters.AddWithValue("_J_Hz_PF", SqlDbType.Decimal).Value = _J_Hz_PF;
            cmd.Parameters.AddWithValue("_J_Hz_PF_Az", SqlDbType.Decimal).Value = _J_Hz_PF_Az;
            // The same double-valued Typ_Haz as in Insert.
            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_PF", SqlDbType.Decimal).Value = _J_PF;
            cmd.Parameters.AddWithValue("_J_PF_Az", SqlDbType.Decimal).Value = _J_PF_Az;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_PF", SqlDbType.Decimal).Value = _J_Tedad_Asl_PF;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_PF", SqlDbType.Decimal).Value = _J_Tedad_Fare_PF;
            cmd.Parameters.AddWithValue("_Dc_PF", SqlDbType.NVarChar).Value = _Dc_PF;
            cmd.Parameters.AddWithValue("_Pf_F", SqlDbType.Decimal).Value = _Pf_F;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
            // Text fields are sent as held, so a null here gives the same not-supplied error as in
            // Insert.
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_PF", SqlDbType.NVarChar).Value = _Dt_Sar_PF;
            cmd.Parameters.AddWithValue("_Dt_PF", SqlDbType.NVarChar).Value = _Dt_PF;
            cmd.Parameters.AddWithValue("_Dt_C_PF", SqlDbType.NVarChar).Value = _Dt_C_PF;
            cmd.Parameters.AddWithValue("_Tm_C_PF", SqlDbType.NVarChar).Value = _Tm_C_PF;
            // The two flags are written as Bit, one for each bool.
            cmd.Parameters.AddWithValue("_Conred_PF", SqlDbType.Bit).Value = _Conred_PF;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            // The statement updates only the row whose key matches _ID_tbl_PF.
            base.docommand(query);
            cmd.Parameters.Clear();
            // The connection closes after the parameters are cleared, leaving cmd empty for the
            // next method.
            base.disconnect();
        }

        /// <summary>
        /// Stamps the last-edit date, time and user that Chek_AllReady_Updated compares. Call it
        /// after every successful edit, or other forms will not see the change.
        /// </summary>
        public void Update_LastUp()
        {
            // Opens its own connection, separate from any save that ran before it.
            connect();

            // Only the three stamp columns change. Every other column keeps its value.
            string query = @"update tbl_PF set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PF=@_ID_tbl_PF";
            // _ID_tbl_PF must already hold the saved row's key. This method does not look it up.
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            // The caller sets _Dt_Up and _Tm_Up to the new stamp. Whatever text they hold is what
            // the next Chek_AllReady_Updated compares against the loaded copy.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor id is always the current user from row 0 of dtPermissionUser;
            // _ID_tbl_Users_Up is ignored here. int.Parse throws if that table is empty or the
            // value is not a number.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            // Runs the stamp update on the connection opened above.
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Changes only the pro-forma number. Uniqueness of N_PF is not checked here.
        /// </summary>
        public void Update_Number()
        {
            connect();

            // Keyed by ID_tbl_PF alone. Unlike Delete_N_PF, there is no fiscal-year filter.
            string query = @"update tbl_PF set N_PF=@_N_PF where ID_tbl_PF=@_ID_tbl_PF";
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            cmd.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = _N_PF;
            // Runs the renumbering on cmd's connection.
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Writes _N_F onto rows matched by _ID_tbl_FF. _ID_tbl_PF plays no part, so only those two
        /// fields need setting.
        /// </summary>
        public void Update_N_F_Kh()
        {
            connect();

            // This is keyed by ID_tbl_FF, not ID_tbl_PF, so every pro-forma converted to that
            // final invoice gets the new number. If ID_tbl_FF is 0, every row still holding 0
            // there is updated.
            string query = @"update tbl_PF set N_F=@_N_F where ID_tbl_FF=@_ID_tbl_FF";
            // _ID_tbl_PF is not bound. The row filter comes only from this value.
            cmd.Parameters.AddWithValue("_ID_tbl_FF", SqlDbType.BigInt).Value = this._ID_tbl_FF;
            cmd.Parameters.AddWithValue("_N_F", SqlDbType.BigInt).Value = _N_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// IS_PR is stored as text, so callers must agree on the value meaning "printed".
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();

            // Only IS_PR changes. The totals and the edit stamp are left as they are.
            string query = @"update tbl_PF set IS_PR=@_IS_PR where ID_tbl_PF=@_ID_tbl_PF";
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            // Sent as NVarChar text exactly as held.
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = this._IS_PR;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Writes only the commission and reward amounts, leaving totals unchanged.
        /// </summary>
        public void Update_Porsant_Padash_Bazaryab()
        {
            connect();

            // Both amounts change in one statement, so they are written together.
            string query = @"update tbl_PF set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_PF=@_ID_tbl_PF";
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            // Doubles, sent as Float like the totals.
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Writes only the stored profit. It is not recalculated from the totals here.
        /// </summary>
        public void Update_Profit_Factor()
        {
            connect();

            // Changes only Pf_F on the row keyed by _ID_tbl_PF.
            string query = @"update tbl_PF set Pf_F=@_Pf_F
                                                 where ID_tbl_PF=@_ID_tbl_PF";
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            // The profit is sent as a double, which means Float.
            cmd.Parameters.AddWithValue("_Pf_F", SqlDbType.Decimal).Value = _Pf_F;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Links the pro-forma to the final invoice by id and number and sets C_To_F_P. Nothing
        /// here stops a second conversion from overwriting the link.
        /// </summary>
        public void Convert_PishFactor_To_Factor_Forosh()
        {
            connect();

            // All three link columns are set in a single UPDATE, so they change together or not at
            // all.
            string query = @"update tbl_PF set ID_tbl_FF=@_ID_tbl_FF,
                                                 N_F=@_N_F,
                                                 C_To_F_P=@_C_To_F_P
                                                 where ID_tbl_PF=@_ID_tbl_PF";
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            // _ID_tbl_FF, _N_F and _C_To_F_P must all be set before the call, since each is
            // written.
            cmd.Parameters.AddWithValue("_ID_tbl_FF", SqlDbType.BigInt).Value = this._ID_tbl_FF;
            cmd.Parameters.AddWithValue("_N_F", SqlDbType.BigInt).Value = this._N_F;
            cmd.Parameters.AddWithValue("_C_To_F_P", SqlDbType.NVarChar).Value = this._C_To_F_P;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Deletes by key only, with no fiscal-year filter. The fiscal-year rule applies only to
        /// Delete_N_PF.
        /// </summary>
        public void Delete_ID_tbl_PF()
        {
            connect();

            // Removes only this row. Dependent rows in other tables are not touched here.
            string query = @"delete tbl_PF where ID_tbl_PF=@_ID_tbl_PF";
            // _ID_tbl_PF must hold the key of the row to remove.
            cmd.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Needs only _N_PF. The fiscal year comes from GlobalVars.Global_ID_tbl_SalMaly, not from
        /// the _ID_tbl_SalMaly field.
        /// </summary>
        public void Delete_N_PF()
        {
            connect();

            // Every row with this number in the current fiscal year is deleted, whatever its type.
            string query = @"delete tbl_PF where N_PF=@_N_PF and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = this._N_PF;
            // This filter limits the delete to the currently selected fiscal year.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Runs the given text as is on its own connection. Any values must already be in the text,
        /// because cmd's parameters are cleared.
        /// </summary>
        public DataTable select(string query)
        {
            // This empty table only starts the variable off. The table returned by dataselect
            // replaces it.
            DataTable dt = new DataTable();
            // Opens the connection dataselect reads through.
            connect();
            dt = base.dataselect(query);
            // No parameters are added here. Clearing still leaves cmd empty for the next method.
            cmd.Parameters.Clear();
            base.disconnect();
            // Returns whatever table dataselect produced.
            return dt;
        }

        //بررسی اینکه فردی دیگر ویرایش کرده است یا خیر
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_PF1)
        {
            // Returns true only when the row still exists in this fiscal year and its stored stamp
            // matches dt_Old. Every false path shows a message box first, so the caller does not
            // need to show its own.
            try
            {
                // Used only to compare the stored date and time strings with those in dt_Old.
                ShamsiDate FunctionDate = new ShamsiDate();
                // Each select below replaces this table, and each opens and closes its own
                // connection through select.
                DataTable dt_PF = new DataTable();
                // ID_tbl_PF1 is a long, so only digits are joined into the text. The fiscal year
                // filter means a pro-forma from another year counts as deleted here.
                dt_PF = select("select ID_tbl_PF from tbl_PF where ID_tbl_PF=" + ID_tbl_PF1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row means the invoice is gone from this fiscal year. The user is warned and
                // false stops the save.
                if (dt_PF.Rows.Count <= 0)
                {
                    // Warns that the pro-forma was deleted elsewhere.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // No row means there is nothing to save into, so the caller is stopped.
                    return false;
                }
                // Read again, separately from the existence check, to get the current last-edit
                // stamp. If the row is deleted between the two reads, Rows[0] throws and the catch
                // returns false.
                dt_PF = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PF where ID_tbl_PF=" + ID_tbl_PF1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty or zero editor id means nobody has stamped an edit yet, so there is
                // nothing to conflict with. dt_Old is not read in that case.
                if (dt_PF.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_PF.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // dt_Old must hold at least one row with ID_tbl_Users_Up, Dt_Up and Tm_Up, taken
                // when the form loaded the invoice. Any difference in editor, date or time is
                // treated as someone else's edit.
                if (dt_PF.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Example: a stored editor of 9 against 5 in dt_Old shows the edited warning
                    // and returns false before the dates are read.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    // Stops the save when the editors differ.
                    return false;
                }
                // Reached only when the editors match. The two date strings go to the ShamsiDate
                // helper, and a false from it counts as someone else's edit.
                if (FunctionDate.Check_Date_IS_Equal_Or_No(dt_PF.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    // Same edited warning as for an editor mismatch.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when editor and date both match. The time strings are compared by
                // the helper in the same way.
                if (FunctionDate.Check_Time(dt_PF.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    // A time difference alone is enough to block the save.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".پیش فاکتور فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Example: editor 5, with equal date and time in both tables, arrives here and
                // returns true, so the caller may save.
                return true;
            }
            catch (Exception exp)
            {
                // Catches any exception, such as dt_Old having no rows or lacking one of the three
                // columns, and shows its message text.
                FarsiMessageBox.MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                // An error is treated like a conflict, so the save does not go ahead.
                return false;
            }
        }

        #region به صورت تراکنش
        /// <summary>
        /// Same columns and fiscal-year rule as Insert, but run on cmd1 within the caller's
        /// transaction. Any exception becomes false, so the caller must roll back when it sees
        /// false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // No connect here. cmd1 must already carry the caller's open connection and
            // transaction.
            try
            {
                // Same text as Insert, so the two must be changed together to keep both paths
                // writing the same columns.
                string query = @"insert into tbl_PF(Type_tbl_F,Type_Forosh,N_PF,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Partner_Branch,
                                                ID_tbl_Bzy,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Tkh_N_PF,
                                                Tkh_N_PF_Az,
                                                Tkh_K_PF,
                                                Tkh_A_PF,
                                                Tkh_A_PF_Az,
                                                JM_PF,
                                                JM_PF_Az,
                                                JAv_PF,
                                                JAv_PF_Az,
                                                J_Hz_PF,
                                                J_Hz_PF_Az,
                                                Typ_Haz,
                                                J_PF,
                                                J_PF_Az,
                                                J_Tedad_Asl_PF,
                                                J_Tedad_Fare_PF,
                                                Dc_PF,
                                                Pf_F,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_Sar_PF,
                                                Dt_PF,
                                                Dt_C_PF,
                                                Tm_C_PF,
                                                Conred_PF,
                                                Haz_Shekan,
                                                ID_tbl_FF,
                                                N_F,
                                                C_To_F_P,
                                                IS_PR, 
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_Type_Forosh,@_N_PF,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Partner_Branch,
                                                @_ID_tbl_Bzy,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Tkh_N_PF,
                                                @_Tkh_N_PF_Az,
                                                @_Tkh_K_PF,
                                                @_Tkh_A_PF,
                                                @_Tkh_A_PF_Az,
                                                @_JM_PF,
                                                @_JM_PF_Az,
                                                @_JAv_PF,
                                                @_JAv_PF_Az,
                                                @_J_Hz_PF,
                                                @_J_Hz_PF_Az,
                                                @_Typ_Haz,
                                                @_J_PF,
                                                @_J_PF_Az,
                                                @_J_Tedad_Asl_PF,
                                                @_J_Tedad_Fare_PF,
                                                @_Dc_PF,
                                                @_Pf_F,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_Sar_PF,
                                                @_Dt_PF,
                                                @_Dt_C_PF,
                                                @_Tm_C_PF,
                                                @_Conred_PF,
                                                @_Haz_Shekan,
                                                @_ID_tbl_FF,
                                                @_N_F,
                                                @_C_To_F_P,
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                // The same bindings as Insert, but on cmd1, so they join the caller's transaction.
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_Forosh", SqlDbType.NVarChar).Value = _Type_Forosh;
                cmd1.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = _N_PF;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Tkh_N_PF", SqlDbType.Decimal).Value = _Tkh_N_PF;
                cmd1.Parameters.AddWithValue("_Tkh_N_PF_Az", SqlDbType.Decimal).Value = _Tkh_N_PF_Az;
                cmd1.Parameters.AddWithValue("_Tkh_K_PF", SqlDbType.Decimal).Value = _Tkh_K_PF;
                cmd1.Parameters.AddWithValue("_Tkh_A_PF", SqlDbType.Decimal).Value = _Tkh_A_PF;
                cmd1.Parameters.AddWithValue("_Tkh_A_PF_Az", SqlDbType.Decimal).Value = _Tkh_A_PF_Az;
                cmd1.Parameters.AddWithValue("_JM_PF", SqlDbType.Decimal).Value = _JM_PF;
                cmd1.Parameters.AddWithValue("_JM_PF_Az", SqlDbType.Decimal).Value = _JM_PF_Az;
                cmd1.Parameters.AddWithValue("_JAv_PF", SqlDbType.Decimal).Value = _JAv_PF;
                cmd1.Parameters.AddWithValue("_JAv_PF_Az", SqlDbType.Decimal).Value = _JAv_PF_Az;
                cmd1.Parameters.AddWithValue("_J_Hz_PF", SqlDbType.Decimal).Value = _J_Hz_PF;
                cmd1.Parameters.AddWithValue("_J_Hz_PF_Az", SqlDbType.Decimal).Value = _J_Hz_PF_Az;
                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_PF", SqlDbType.Decimal).Value = _J_PF;
                cmd1.Parameters.AddWithValue("_J_PF_Az", SqlDbType.Decimal).Value = _J_PF_Az;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_PF", SqlDbType.Decimal).Value = _J_Tedad_Asl_PF;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_PF", SqlDbType.Decimal).Value = _J_Tedad_Fare_PF;
                cmd1.Parameters.AddWithValue("_Dc_PF", SqlDbType.NVarChar).Value = _Dc_PF;
                cmd1.Parameters.AddWithValue("_Pf_F", SqlDbType.Decimal).Value = _Pf_F;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_PF", SqlDbType.NVarChar).Value = _Dt_Sar_PF;
                cmd1.Parameters.AddWithValue("_Dt_PF", SqlDbType.NVarChar).Value = _Dt_PF;
                cmd1.Parameters.AddWithValue("_Dt_C_PF", SqlDbType.NVarChar).Value = _Dt_C_PF;
                cmd1.Parameters.AddWithValue("_Tm_C_PF", SqlDbType.NVarChar).Value = _Tm_C_PF;
                cmd1.Parameters.AddWithValue("_Conred_PF", SqlDbType.Bit).Value = _Conred_PF;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_N_F", SqlDbType.BigInt).Value = _N_F;
                cmd1.Parameters.AddWithValue("_C_To_F_P", SqlDbType.NVarChar).Value = _C_To_F_P;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                // Like Insert, this takes the fiscal year from GlobalVars.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The creator id is written only at insert, as in the non-transaction path.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;//هر تغییری در همه جا باید که انجام شود
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The stamp defaults, an empty date and editor 0, are inserted as held.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // docommand1's false and an exception are both reported as false, with no message
                // shown here.
                if (base.docommand1(query) == true)
                {
                    // Clears the parameters on success so the next _Taransaction call on cmd1
                    // starts empty.
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    // Also clears on a false result, so a caller that retries or rolls back reuses
                    // a clean cmd1.
                    cmd1.Parameters.Clear();
                    return false;
                }
            }
            catch (Exception exp)
            {
                // Nothing is shown here. The caller learns of the error only through false.
                return false;
            }
        }

        /// <summary>
        /// Same column set as Update on cmd1. Columns missing from the SET list keep their values.
        /// </summary>
        public bool Update_Taransaction()
        {
            // Runs on the caller's connection, with no connect or disconnect.
            try
            {
                string query = @"update tbl_PF set N_PF=@_N_PF,
                                                 Type_Forosh=@_Type_Forosh,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch,
                                                 ID_tbl_Bzy=@_ID_tbl_Bzy,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_PF=@_Tkh_N_PF,
                                                 Tkh_N_PF_Az=@_Tkh_N_PF_Az,
                                                 Tkh_K_PF=@_Tkh_K_PF,
                                                 Tkh_A_PF=@_Tkh_A_PF,
                                                 Tkh_A_PF_Az=@_Tkh_A_PF_Az,
                                                 JM_PF=@_JM_PF,
                                                 JM_PF_Az=@_JM_PF_Az,
                                                 JAv_PF=@_JAv_PF,
                                                 JAv_PF_Az=@_JAv_PF_Az,
                                                 J_Hz_PF=@_J_Hz_PF,
                                                 J_Hz_PF_Az=@_J_Hz_PF_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_PF=@_J_PF,
                                                 J_PF_Az=@_J_PF_Az,
                                                 J_Tedad_Asl_PF=@_J_Tedad_Asl_PF,
                                                 J_Tedad_Fare_PF=@_J_Tedad_Fare_PF,
                                                 Dc_PF=@_Dc_PF,
                                                 Pf_F=@_Pf_F,
                                                 Prsnt_Bzy=@_Prsnt_Bzy,
                                                 Pdsh_Bzy=@_Pdsh_Bzy,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_PF=@_Dt_Sar_PF,
                                                 Dt_PF=@_Dt_PF,
                                                 Dt_C_PF=@_Dt_C_PF,
                                                 Tm_C_PF=@_Tm_C_PF,
                                                 Conred_PF=@_Conred_PF,
                                                 Haz_Shekan=@_Haz_Shekan
                                                 where ID_tbl_PF=@_ID_tbl_PF";
                //برای کاربرانی که ارز ندارند، ستون های ارزی به صورت صفر اینزرت می شوند
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = _ID_tbl_PF;
                // The same parameter set as Update, bound by name on cmd1.
                cmd1.Parameters.AddWithValue("_Type_Forosh", SqlDbType.NVarChar).Value = _Type_Forosh;
                cmd1.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = _N_PF;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Tkh_N_PF", SqlDbType.Decimal).Value = _Tkh_N_PF;
                cmd1.Parameters.AddWithValue("_Tkh_N_PF_Az", SqlDbType.Decimal).Value = _Tkh_N_PF_Az;
                cmd1.Parameters.AddWithValue("_Tkh_K_PF", SqlDbType.Decimal).Value = _Tkh_K_PF;
                cmd1.Parameters.AddWithValue("_Tkh_A_PF", SqlDbType.Decimal).Value = _Tkh_A_PF;
                cmd1.Parameters.AddWithValue("_Tkh_A_PF_Az", SqlDbType.Decimal).Value = _Tkh_A_PF_Az;
                cmd1.Parameters.AddWithValue("_JM_PF", SqlDbType.Decimal).Value = _JM_PF;
                cmd1.Parameters.AddWithValue("_JM_PF_Az", SqlDbType.Decimal).Value = _JM_PF_Az;
                cmd1.Parameters.AddWithValue("_JAv_PF", SqlDbType.Decimal).Value = _JAv_PF;
                cmd1.Parameters.AddWithValue("_JAv_PF_Az", SqlDbType.Decimal).Value = _JAv_PF_Az;
                cmd1.Parameters.AddWithValue("_J_Hz_PF", SqlDbType.Decimal).Value = _J_Hz_PF;
                cmd1.Parameters.AddWithValue("_J_Hz_PF_Az", SqlDbType.Decimal).Value = _J_Hz_PF_Az;
                // The double-valued Typ_Haz is sent as in Update.
                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_PF", SqlDbType.Decimal).Value = _J_PF;
                cmd1.Parameters.AddWithValue("_J_PF_Az", SqlDbType.Decimal).Value = _J_PF_Az;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_PF", SqlDbType.Decimal).Value = _J_Tedad_Asl_PF;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_PF", SqlDbType.Decimal).Value = _J_Tedad_Fare_PF;
                cmd1.Parameters.AddWithValue("_Dc_PF", SqlDbType.NVarChar).Value = _Dc_PF;
                cmd1.Parameters.AddWithValue("_Pf_F", SqlDbType.Decimal).Value = _Pf_F;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_PF", SqlDbType.NVarChar).Value = _Dt_Sar_PF;
                cmd1.Parameters.AddWithValue("_Dt_PF", SqlDbType.NVarChar).Value = _Dt_PF;
                cmd1.Parameters.AddWithValue("_Dt_C_PF", SqlDbType.NVarChar).Value = _Dt_C_PF;
                cmd1.Parameters.AddWithValue("_Tm_C_PF", SqlDbType.NVarChar).Value = _Tm_C_PF;
                cmd1.Parameters.AddWithValue("_Conred_PF", SqlDbType.Bit).Value = _Conred_PF;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                // docommand1's bool is passed straight back after the parameters are cleared.
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        //در تغییر قیمت در چند جدول تحت تراکنش این بخش استفاده می شود
        public bool Update1_Taransaction()
        {
            try
            {
                // Only five columns change. The _Az twins, _J_Tedad_Fare_PF and the edit stamp
                // stay as stored, so the fields must hold recalculated values only for these five.
                string query = @"update tbl_PF set Tkh_A_PF=@_Tkh_A_PF,
                                                 JM_PF=@_JM_PF,
                                                 JAv_PF=@_JAv_PF,
                                                 J_PF=@_J_PF,
                                                 J_Tedad_Asl_PF=@_J_Tedad_Asl_PF
                                                 where ID_tbl_PF=@_ID_tbl_PF";
                // The key must be set so that only this row is repriced within the transaction.
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = _ID_tbl_PF;
                cmd1.Parameters.AddWithValue("_Tkh_A_PF", SqlDbType.Decimal).Value = _Tkh_A_PF;
                cmd1.Parameters.AddWithValue("_JM_PF", SqlDbType.Decimal).Value = _JM_PF;
                cmd1.Parameters.AddWithValue("_JAv_PF", SqlDbType.Decimal).Value = _JAv_PF;
                cmd1.Parameters.AddWithValue("_J_PF", SqlDbType.Decimal).Value = _J_PF;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_PF", SqlDbType.Decimal).Value = _J_Tedad_Asl_PF;
                // A false result here lets the caller roll back the changes in the other tables
                // too.
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update_LastUp. It stamps the row inside the caller's transaction, so
        /// the new stamp commits or rolls back with the save.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // The same three stamp columns as Update_LastUp.
                string query = @"update tbl_PF set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PF=@_ID_tbl_PF";
                // _ID_tbl_PF must hold the saved row's key.
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                // The caller supplies the new date and time text, as in the non-transaction
                // version.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // Same rule as Update_LastUp: the current user is stamped, not _ID_tbl_Users_Up. A
                // parse failure is caught below and reported only as false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // Returns docommand1's result after clearing cmd1.
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Renumbers inside the caller's transaction, with no uniqueness check.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                // Keyed by ID_tbl_PF with no fiscal-year filter, as in Update_Number.
                string query = @"update tbl_PF set N_PF=@_N_PF where ID_tbl_PF=@_ID_tbl_PF";
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                cmd1.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = _N_PF;
                // True only when docommand1 reports success.
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Update_N_F_Kh. It needs only _ID_tbl_FF and _N_F set.
        /// </summary>
        public bool Update_N_F_Kh_Taransaction()
        {
            try
            {
                // Same key as Update_N_F_Kh: every row sharing ID_tbl_FF is renumbered, inside the
                // caller's transaction.
                string query = @"update tbl_PF set N_F=@_N_F where ID_tbl_FF=@_ID_tbl_FF";
                // The row filter, not a value written.
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", SqlDbType.BigInt).Value = this._ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_N_F", SqlDbType.BigInt).Value = _N_F;
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Print mark within the caller's transaction. IS_PR is text, as in the non-transaction
        /// version.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                // Changes only IS_PR on the keyed row.
                string query = @"update tbl_PF set IS_PR=@_IS_PR where ID_tbl_PF=@_ID_tbl_PF";
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                // Text sent exactly as held.
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = this._IS_PR;
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Commission and reward only, within the caller's transaction.
        /// </summary>
        public bool Update_Porsant_Padash_Bazaryab_Taransaction()
        {
            try
            {
                // Both amounts are written in one statement inside the caller's transaction.
                string query = @"update tbl_PF set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_PF=@_ID_tbl_PF";
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                // Doubles, sent as Float.
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Profit only, within the caller's transaction. It is not recomputed.
        /// </summary>
        public bool Update_Profit_Factor_Taransaction()
        {
            try
            {
                // Only Pf_F changes.
                string query = @"update tbl_PF set Pf_F=@_Pf_F
                                                 where ID_tbl_PF=@_ID_tbl_PF";
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                // Sent as Float, like the other amounts.
                cmd1.Parameters.AddWithValue("_Pf_F", SqlDbType.Decimal).Value = _Pf_F;
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Conversion link within the caller's transaction. Roll back on false so the final invoice
        /// and this link stay together.
        /// </summary>
        public bool Convert_PishFactor_To_Factor_Forosh_Taransaction()
        {
            try
            {
                // A single UPDATE, so the three link columns change together within the
                // transaction.
                string query = @"update tbl_PF set ID_tbl_FF=@_ID_tbl_FF,
                                                 N_F=@_N_F,
                                                 C_To_F_P=@_C_To_F_P
                                                 where ID_tbl_PF=@_ID_tbl_PF";
                // All four fields must be set before the call.
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", SqlDbType.BigInt).Value = this._ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_N_F", SqlDbType.BigInt).Value = this._N_F;
                cmd1.Parameters.AddWithValue("_C_To_F_P", SqlDbType.NVarChar).Value = this._C_To_F_P;
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by id within the caller's transaction. A missing row is not reported as an error
        /// here.
        /// </summary>
        public bool Delete_ID_tbl_PF_Taransaction()
        {
            try
            {
                // Deletes by key with no fiscal-year filter.
                string query = @"delete tbl_PF where ID_tbl_PF=@_ID_tbl_PF";
                cmd1.Parameters.AddWithValue("_ID_tbl_PF", SqlDbType.BigInt).Value = this._ID_tbl_PF;
                // A delete that matches no row is passed on as whatever docommand1 returns.
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction twin of Delete_N_PF. It needs only _N_PF set.
        /// </summary>
        public bool Delete_N_PF_Taransaction()
        {
            try
            {
                // Same as Delete_N_PF: every row with this N_PF in the current fiscal year goes,
                // inside the caller's transaction.
                string query = @"delete tbl_PF where N_PF=@_N_PF and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_N_PF", SqlDbType.BigInt).Value = this._N_PF;
                // The fiscal year comes from GlobalVars, as in the plain delete.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (base.docommand1(query) == true)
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
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through the transaction's connection, so rows written earlier in the same
        /// transaction are visible. The query text is run as given.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            // This starting table is replaced by dataselect1's result.
            DataTable dt = new DataTable();
            // Reads without connect or disconnect, relying on the connection the caller opened for
            // the transaction.
            dt = base.dataselect1(query);
            // Clears cmd1 so the next _Taransaction writer binds onto an empty list.
            cmd1.Parameters.Clear();
            // Returns the table read inside the transaction.
            return dt;
        }
        #endregion
        #endregion
    }
}
