/*
 * Maps one tbl_FF invoice row onto public fields and writes it to SQL Server with named
 * parameters, through two command objects inherited from DataAccessLayer: cmd for standalone
 * statements and cmd1 for statements that run inside a transaction the caller controls. Every
 * write reads its values from the fields at call time, so a caller fills the fields first, and
 * _ID_tbl_FF for statements that target one row, and then calls the method. The full inserts and
 * updates cover most columns, while the narrow Update_* methods change one or two columns and
 * leave the rest alone. Chek_AllReady_Updated guards a save by comparing the stored last-edit
 * stamp with the one a form loaded earlier, so the expected order is the check, then Update, then
 * Update_LastUp. The fiscal year and the editing user come from GlobalVars, not from this object.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;
using DataLayer;

namespace ClassLayer.Factor
{
    /// <summary>
    /// One instance holds a single tbl_FF row in its public fields. The plain methods open and
    /// close the shared connection on cmd themselves. The _Taransaction methods run on cmd1 and
    /// leave opening, committing and closing to the caller.
    /// </summary>
    public class tbl_FF_Class : DataLayer.DataAccessLayer
    {

        #region Verible
        /// <summary>
        /// Key of the row that every Update_*, Update_LastUp and Delete_ID_tbl_FF call targets. Set
        /// it before calling any of them, or the WHERE clause matches no row and nothing changes.
        /// </summary>
        public long _ID_tbl_FF = 0 ;
        /// <summary>
        /// Written only by Insert and Insert_Taransaction. Neither full update names Type_tbl_F, so
        /// the value set at insert stays. Like every string field here it starts as null, and
        /// SqlClient does not send a parameter whose Value is null, so a save that binds it fails
        /// unless the field holds a string, even an empty one.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// Unlike _Type_tbl_F, this column is also rewritten by Update and Update_Taransaction, so
        /// it must hold the loaded value before any full update.
        /// </summary>
        public string _Type_Forosh;
        /// <summary>
        /// Invoice number. Delete_N_F and Delete_N_F_Taransaction filter on this value within the
        /// active fiscal year.
        /// </summary>
        public long _N_F = 0;
        /// <summary>
        /// The numeric fields default to 0, and 0 is what gets stored when a caller leaves one
        /// unset. Nothing in this class turns 0 into NULL.
        /// </summary>
        public long _ID_tbl_TarafHesab = 0;
        /// <summary>
        /// Written by the inserts and both full updates. No narrow setter exists for it.
        /// </summary>
        public long _ID_tbl_Partner_Branch = 0;
        /// <summary>
        /// Has the same write paths as _ID_tbl_Partner_Branch: insert and the two full updates
        /// only.
        /// </summary>
        public long _ID_tbl_Bzy = 0;
        /// <summary>
        /// This field and the fields ending in _Az form the foreign-currency set that
        /// Set_Arz_Fields resets together.
        /// </summary>
        public int _ID_tbl_Arz = 0;
        /// <summary>
        /// Set_Arz_Fields resets this to 0 together with _ID_tbl_Arz, so clearing the currency also
        /// drops an exchange amount the caller set earlier.
        /// </summary>
        public double _Mbg_Arz = 0;
        /// <summary>
        /// Each amount that has an _Az twin is written together with that twin by the inserts and
        /// full updates. Only Update_BG_F and its transactional twin write one member of a pair
        /// alone.
        /// </summary>
        public double _Tkh_N_F = 0;
        public double _Tkh_N_F_Az = 0;
        /// <summary>
        /// Has no _Az twin, so Set_Arz_Fields leaves it as it is.
        /// </summary>
        public double _Tkh_K_F = 0;
        public double _Tkh_A_F = 0;
        public double _Tkh_A_F_Az = 0;
        public double _JM_F = 0 ;
        public double _JM_F_Az = 0;
        public double _JAv_F = 0 ;
        public double _JAv_F_Az = 0;
        public double _J_Hz_F = 0;
        public double _J_Hz_F_Az = 0;
        public double _Typ_Haz = 0;
        public double _J_F = 0;
        public double _J_F_Az = 0;
        /// <summary>
        /// Besides the full writes, Update_BG_F and Update_BG_F_Taransaction set this column on its
        /// own.
        /// </summary>
        public double _BG_F = 0;
        public double _BG_F_Az = 0;
        /// <summary>
        /// J_Tedad_Asl_F and J_Tedad_Fare_F have no _Az twins, so Set_Arz_Fields does not reset
        /// them. They change only through the inserts and full updates.
        /// </summary>
        public double _J_Tedad_Asl_F = 0;
        public double _J_Tedad_Fare_F = 0;
        /// <summary>
        /// Free text written by both inserts and both full updates. A null value fails those saves
        /// under the same rule as _Type_tbl_F.
        /// </summary>
        public string _Dc_F;
        /// <summary>
        /// Besides the full writes, Update_Profit_Factor and its transactional twin write this
        /// column and no other.
        /// </summary>
        public double _Pf_F = 0;
        /// <summary>
        /// One half of the pair that Update_Porsant_Padash_Bazaryab writes. See that method for why
        /// both fields must be current before either is saved.
        /// </summary>
        public double _Prsnt_Bzy = 0;
        public double _Pdsh_Bzy = 0;
        /// <summary>
        /// _Sh_Sofa, _Sh_R_Anb and _Sh_F_Taraf are plain text columns written by the inserts and
        /// full updates. The null rule of _Type_tbl_F applies to each of them.
        /// </summary>
        public string _Sh_Sofa;
        public string _Sh_R_Anb;
        public string _Sh_F_Taraf;
        /// <summary>
        /// Stored as text, not as a date type, so the column keeps whatever format the caller
        /// builds. Nothing here parses or checks it.
        /// </summary>
        public string _Dt_Sar_F;
        public string _Dt_F;
        /// <summary>
        /// _Dt_C_F and _Tm_C_F are written only on insert. Later full updates keep the stored
        /// creation date and time even if these fields change.
        /// </summary>
        public string _Dt_C_F;
        public string _Tm_C_F;
        /// <summary>
        /// Insert, Update, Insert_Taransaction and Update_Taransaction write this column.
        /// Update_Conred_F_Taransaction is the only single-column path for it.
        /// </summary>
        public bool _Conred_F = false;
        /// <summary>
        /// Only Insert_Taransaction and Update_Taransaction write IsHavale. Insert and Update leave
        /// the column out, so on those paths it keeps the database default or its stored value.
        /// </summary>
        public bool _IsHavale = false;
        /// <summary>
        /// Written by the inserts and both full updates. There is no narrow setter for it.
        /// </summary>
        public bool _Haz_Shekan = false;
        /// <summary>
        /// Besides the full writes, Update_Is_Suspend and its transactional twin set this column
        /// alone.
        /// </summary>
        public bool _Spnd_F = false;
        /// <summary>
        /// After insert, only Update_ID_tbl_DA and Update_ID_tbl_DA_Taransaction change this
        /// column. Update and Update_Taransaction leave ID_tbl_DA as stored.
        /// </summary>
        public long _ID_tbl_DA = 0;
        /// <summary>
        /// Same as _ID_tbl_DA: after insert, only Update_ID_tbl_G1 and its transactional twin
        /// change the column.
        /// </summary>
        public long _ID_tbl_G1 = 0;
        /// <summary>
        /// Unlike _ID_tbl_DA, _ID_tbl_G1 and _ID_tbl_Ers, this column is also rewritten by both
        /// full updates. A stale value here undoes an earlier Update_ID_tbl_S1.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        /// <summary>
        /// After insert, only Update_ID_tbl_Ers and its transactional twin change this column.
        /// </summary>
        public long _ID_tbl_Ers = 0;
        /// <summary>
        /// Text column written by the inserts and by the two Update_IS_Printed_Factor methods.
        /// Neither full update touches it, so the printed mark survives a full save.
        /// </summary>
        public string _IS_PR;
        /// <summary>
        /// Written by the inserts and both full updates. No narrow setter exists for it.
        /// </summary>
        public long _N_PF = 0;
        /// <summary>
        /// Neither insert path reads this field. Both bind GlobalVars.Global_ID_tbl_SalMaly
        /// instead, so setting it here does not change the stored fiscal year.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;
        /// <summary>
        /// The creator id, stored only on insert. Full updates keep the stored creator even if this
        /// field changes.
        /// </summary>
        public int _ID_tbl_Users = 0 ;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up are the last-edit stamp that Chek_AllReady_Updated
        /// compares against. They change only through insert and the Update_LastUp methods, never
        /// through Update.
        /// </summary>
        public string _Dt_Up = "";
        /// <summary>
        /// Copied into the row as given, and no method here fills it with the current time. The
        /// caller must supply both _Dt_Up and _Tm_Up before Insert or Update_LastUp. With the empty
        /// default, an empty string is stored.
        /// </summary>
        public string _Tm_Up = "";
        /// <summary>
        /// Update_LastUp and Update_LastUp_Taransaction ignore this field and store the logged-in
        /// user from GlobalVars.dtPermissionUser. Only the insert paths store this field's value.
        /// </summary>
        public int _ID_tbl_Users_Up = 0 ;
        #endregion

        #region Method

        /// <summary>
        /// Clears the currency id, the exchange amount and every _Az amount, so a later save stores
        /// the invoice with no foreign-currency data. The base amounts without _Az are left as they
        /// are.
        /// </summary>
        public void Set_Arz_Fields()
        {
            // The currency id is set to 0, not null, so a later save writes 0 into ID_tbl_Arz.
            // Only the fields change here, and nothing reaches the database until an insert or
            // update runs.
            _ID_tbl_Arz = 0;
            _Mbg_Arz = 0;
            _Tkh_N_F_Az = 0;
            _Tkh_A_F_Az = 0;
            _JM_F_Az = 0;
            _JAv_F_Az = 0;
            _J_Hz_F_Az = 0;
            _J_F_Az = 0;
            // The reset list ends with BG_F_Az. Any further _Az field added to the class must also
            // be zeroed here, or a save after clearing keeps its old foreign-currency value.
            _BG_F_Az = 0;
        }
        /// <summary>
        /// Writes this object as a new row on its own connection. Type_tbl_F, N_F, Dt_C_F, Tm_C_F,
        /// ID_tbl_Users and the edit stamp are set only here or through the narrow Update_*
        /// methods, because Update does not touch them.
        /// </summary>
        public void Insert()
        {
            // Opens the connection behind cmd before any parameter is added. The method ends
            // through disconnect, so the connection does not stay open after the insert.
            DataLayer.DataAccessLayer.connect();

            #region Query
            // The order of the column list must match the order of the values list. Parameters
            // bind by name, but the columns bind by position.
            string query = @"insert into tbl_FF(Type_tbl_F,Type_Forosh,N_F,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Partner_Branch,
                                                ID_tbl_Bzy,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Tkh_N_F,
                                                Tkh_N_F_Az,
                                                Tkh_K_F,
                                                Tkh_A_F,
                                                Tkh_A_F_Az,
                                                JM_F,
                                                JM_F_Az,
                                                JAv_F,
                                                JAv_F_Az,
                                                J_Hz_F,
                                                J_Hz_F_Az,
                                                Typ_Haz,
                                                J_F,
                                                J_F_Az,
                                                BG_F,
                                                BG_F_Az,
                                                J_Tedad_Asl_F,
                                                J_Tedad_Fare_F,
                                                Dc_F,
                                                Pf_F,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_Sar_F,
                                                Dt_F,
                                                Dt_C_F,
                                                Tm_C_F,
                                                Conred_F,
                                                Haz_Shekan,
                                                Spnd_F,
                                                ID_tbl_DA, 
                                                ID_tbl_G1, 
                                                ID_tbl_S1, 
                                                ID_tbl_Ers, 
                                                IS_PR, 
                                                N_PF, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_Type_Forosh,@_N_F,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Partner_Branch,
                                                @_ID_tbl_Bzy,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Tkh_N_F,
                                                @_Tkh_N_F_Az,
                                                @_Tkh_K_F,
                                                @_Tkh_A_F,
                                                @_Tkh_A_F_Az,
                                                @_JM_F,
                                                @_JM_F_Az,
                                                @_JAv_F,
                                                @_JAv_F_Az,
                                                @_J_Hz_F,
                                                @_J_Hz_F_Az,
                                                @_Typ_Haz,
                                                @_J_F,
                                                @_J_F_Az,
                                                @_BG_F,
                                                @_BG_F_Az,
                                                @_J_Tedad_Asl_F,
                                                @_J_Tedad_Fare_F,
                                                @_Dc_F,
                                                @_Pf_F,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_Sar_F,
                                                @_Dt_F,
                                                @_Dt_C_F,
                                                @_Tm_C_F,
                                                @_Conred_F,
                                                @_Haz_Shekan,
                                                @_Spnd_F,
                                                @_ID_tbl_DA, 
                                                @_ID_tbl_G1, 
                                                @_ID_tbl_S1, 
                                                @_ID_tbl_Ers, 
                                                @_IS_PR, 
                                                @_N_PF, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            #endregion
            #region Parameters
            // AddWithValue puts the SqlDbType value in as the parameter value, and the .Value
            // assignment then replaces it. The parameter's type is therefore taken from the C#
            // field type, not from the enum named here.
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            // The names here lack the leading @ that the query text uses. SqlClient adds it when
            // sending, so each name still binds to its @_ placeholder.
            cmd.Parameters.AddWithValue("_Type_Forosh", System.Data.SqlDbType.NVarChar).Value = _Type_Forosh;
            // The number is taken from the caller as is. This method neither picks the next free
            // N_F nor checks that the number is unused in the fiscal year.
            cmd.Parameters.AddWithValue("_N_F", System.Data.SqlDbType.BigInt).Value = _N_F;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", System.Data.SqlDbType.Int).Value = _ID_tbl_Arz;
            // Amounts are held as double and sent as double. They are rounded only as the database
            // column defines.
            cmd.Parameters.AddWithValue("_Mbg_Arz", System.Data.SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Tkh_N_F", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F;
            cmd.Parameters.AddWithValue("_Tkh_N_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F_Az;
            cmd.Parameters.AddWithValue("_Tkh_K_F", System.Data.SqlDbType.Decimal).Value = _Tkh_K_F;
            cmd.Parameters.AddWithValue("_Tkh_A_F", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F;
            cmd.Parameters.AddWithValue("_Tkh_A_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F_Az;
            cmd.Parameters.AddWithValue("_JM_F", System.Data.SqlDbType.Decimal).Value = _JM_F;
            cmd.Parameters.AddWithValue("_JM_F_Az", System.Data.SqlDbType.Decimal).Value = _JM_F_Az;
            cmd.Parameters.AddWithValue("_JAv_F", System.Data.SqlDbType.Decimal).Value = _JAv_F;
            cmd.Parameters.AddWithValue("_JAv_F_Az", System.Data.SqlDbType.Decimal).Value = _JAv_F_Az;
            cmd.Parameters.AddWithValue("_J_Hz_F", System.Data.SqlDbType.Decimal).Value = _J_Hz_F;
            cmd.Parameters.AddWithValue("_J_Hz_F_Az", System.Data.SqlDbType.Decimal).Value = _J_Hz_F_Az;
            cmd.Parameters.AddWithValue("_Typ_Haz", System.Data.SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_F", System.Data.SqlDbType.Decimal).Value = _J_F;
            cmd.Parameters.AddWithValue("_J_F_Az", System.Data.SqlDbType.Decimal).Value = _J_F_Az;
            cmd.Parameters.AddWithValue("_BG_F", System.Data.SqlDbType.Decimal).Value = _BG_F;
            cmd.Parameters.AddWithValue("_BG_F_Az", System.Data.SqlDbType.Decimal).Value = _BG_F_Az;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Asl_F;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Fare_F;
            cmd.Parameters.AddWithValue("_Dc_F", System.Data.SqlDbType.NVarChar).Value = _Dc_F;
            cmd.Parameters.AddWithValue("_Pf_F", System.Data.SqlDbType.Decimal).Value = _Pf_F;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
            cmd.Parameters.AddWithValue("_Sh_Sofa", System.Data.SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", System.Data.SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", System.Data.SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_F", System.Data.SqlDbType.NVarChar).Value = _Dt_Sar_F;
            cmd.Parameters.AddWithValue("_Dt_F", System.Data.SqlDbType.NVarChar).Value = _Dt_F;
            cmd.Parameters.AddWithValue("_Dt_C_F", System.Data.SqlDbType.NVarChar).Value = _Dt_C_F;
            cmd.Parameters.AddWithValue("_Tm_C_F", System.Data.SqlDbType.NVarChar).Value = _Tm_C_F;
            // A bool sent to a Bit column is stored as 1 for true and 0 for false. The same holds
            // for _Haz_Shekan and _Spnd_F below.
            cmd.Parameters.AddWithValue("_Conred_F", System.Data.SqlDbType.Bit).Value = _Conred_F;
            cmd.Parameters.AddWithValue("_Haz_Shekan", System.Data.SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_Spnd_F", System.Data.SqlDbType.Bit).Value = _Spnd_F;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_G1;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
            cmd.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
            cmd.Parameters.AddWithValue("_N_PF", System.Data.SqlDbType.BigInt).Value = _N_PF;
            // Binds the session's fiscal year, not _ID_tbl_SalMaly. Rows inserted here are found
            // by Chek_AllReady_Updated only while the same fiscal year is active.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // If this stays 0, the row reads as never stamped. Chek_AllReady_Updated then sees "0"
            // and returns true without comparing dates, whatever dt_Old holds.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
            #endregion 
            // Parameters are cleared after the command so that the next call on the shared cmd
            // does not fail on duplicate names. Keep the Clear before disconnect on every path.
            base.docommand(query);

            cmd.Parameters.Clear();
            // The new row's key is not read back, so _ID_tbl_FF keeps whatever it held before. Set
            // it from a fresh select before calling any method that targets the row by key.
            disconnect();
        }
        
        /// <summary>
        /// Rewrites the editable columns of the row named by _ID_tbl_FF. The invoice number, type,
        /// creation date and time, fiscal year, creator and edit stamp are kept as stored. Call
        /// Update_LastUp afterwards if the edit should be visible to Chek_AllReady_Updated.
        /// </summary>
        public void Update()
        {
            // Targets the row by _ID_tbl_FF only, with no fiscal-year filter, unlike Delete_N_F
            // and Chek_AllReady_Updated.
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Every field listed here is written from this object. Load the whole row into the
            // fields first, or columns not meant to change are overwritten with defaults such as 0
            // or null.
            string query = @"update tbl_FF set 
                                                 Type_Forosh=@_Type_Forosh,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch,
                                                 ID_tbl_Bzy=@_ID_tbl_Bzy,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_F=@_Tkh_N_F,
                                                 Tkh_N_F_Az=@_Tkh_N_F_Az,
                                                 Tkh_K_F=@_Tkh_K_F,
                                                 Tkh_A_F=@_Tkh_A_F,
                                                 Tkh_A_F_Az=@_Tkh_A_F_Az,
                                                 JM_F=@_JM_F,
                                                 JM_F_Az=@_JM_F_Az,
                                                 JAv_F=@_JAv_F,
                                                 JAv_F_Az=@_JAv_F_Az,
                                                 J_Hz_F=@_J_Hz_F,
                                                 J_Hz_F_Az=@_J_Hz_F_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_F=@_J_F,
                                                 J_F_Az=@_J_F_Az,
                                                 BG_F=@_BG_F,
                                                 BG_F_Az=@_BG_F_Az,
                                                 J_Tedad_Asl_F=@_J_Tedad_Asl_F,
                                                 J_Tedad_Fare_F=@_J_Tedad_Fare_F,
                                                 Dc_F=@_Dc_F,
                                                 Pf_F=@_Pf_F,
                                                 Prsnt_Bzy=@_Prsnt_Bzy,
                                                 Pdsh_Bzy=@_Pdsh_Bzy,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_F=@_Dt_Sar_F,
                                                 Dt_F=@_Dt_F,
                                                 Conred_F=@_Conred_F,
                                                 Haz_Shekan=@_Haz_Shekan,
                                                 Spnd_F=@_Spnd_F,
                                                 ID_tbl_S1=@_ID_tbl_S1,
                                                 N_PF=@_N_PF
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_Type_Forosh", System.Data.SqlDbType.NVarChar).Value = _Type_Forosh;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Partner_Branch", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            // After Set_Arz_Fields this binds 0, and the _Az amounts that follow are 0 as well, so
            // the saved row carries no foreign-currency data.
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", System.Data.SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Mbg_Arz", System.Data.SqlDbType.Decimal).Value = _Mbg_Arz;
            cmd.Parameters.AddWithValue("_Tkh_N_F", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F;
            cmd.Parameters.AddWithValue("_Tkh_N_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F_Az;
            cmd.Parameters.AddWithValue("_Tkh_K_F", System.Data.SqlDbType.Decimal).Value = _Tkh_K_F;
            cmd.Parameters.AddWithValue("_Tkh_A_F", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F;
            cmd.Parameters.AddWithValue("_Tkh_A_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F_Az;
            cmd.Parameters.AddWithValue("_JM_F", System.Data.SqlDbType.Decimal).Value = _JM_F;
            cmd.Parameters.AddWithValue("_JM_F_Az", System.Data.SqlDbType.Decimal).Value = _JM_F_Az;
            cmd.Parameters.AddWithValue("_JAv_F", System.Data.SqlDbType.Decimal).Value = _JAv_F;
            cmd.Parameters.AddWithValue("_JAv_F_Az", System.Data.SqlDbType.Decimal).Value = _JAv_F_Az;
            cmd.Parameters.AddWithValue("_J_Hz_F", System.Data.SqlDbType.Decimal).Value = _J_Hz_F;
            cmd.Parameters.AddWithValue("_J_Hz_F_Az", System.Data.SqlDbType.Decimal).Value = _J_Hz_F_Az;
            cmd.Parameters.AddWithValue("_Typ_Haz", System.Data.SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_F", System.Data.SqlDbType.Decimal).Value = _J_F;
            cmd.Parameters.AddWithValue("_J_F_Az", System.Data.SqlDbType.Decimal).Value = _J_F_Az;
            cmd.Parameters.AddWithValue("_BG_F", System.Data.SqlDbType.Decimal).Value = _BG_F;
            cmd.Parameters.AddWithValue("_BG_F_Az", System.Data.SqlDbType.Decimal).Value = _BG_F_Az;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Asl_F;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Fare_F;
            // A null _Dc_F, which is the field's default, fails the update just as it fails the
            // inserts. Load it even when it is not being changed.
            cmd.Parameters.AddWithValue("_Dc_F", System.Data.SqlDbType.NVarChar).Value = _Dc_F;
            cmd.Parameters.AddWithValue("_Pf_F", System.Data.SqlDbType.Decimal).Value = _Pf_F;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
            cmd.Parameters.AddWithValue("_Sh_Sofa", System.Data.SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", System.Data.SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", System.Data.SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_F", System.Data.SqlDbType.NVarChar).Value = _Dt_Sar_F;
            cmd.Parameters.AddWithValue("_Dt_F", System.Data.SqlDbType.NVarChar).Value = _Dt_F;
            // Conred_F is rewritten here from the field. A value stored earlier through
            // Update_Conred_F_Taransaction is replaced unless the field was reloaded first.
            cmd.Parameters.AddWithValue("_Conred_F", System.Data.SqlDbType.Bit).Value = _Conred_F;
            cmd.Parameters.AddWithValue("_Haz_Shekan", System.Data.SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_Spnd_F", System.Data.SqlDbType.Bit).Value = _Spnd_F;
            // The SET list does not name ID_tbl_DA, ID_tbl_G1 or ID_tbl_Ers. The values bound here
            // and in the next lines therefore leave those columns as stored, and only their
            // Update_ID_* methods change them.
            cmd.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_G1;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
            // N_PF is rewritten from the field. IS_PR is not bound at all, so the printed mark is
            // kept across a full update.
            cmd.Parameters.AddWithValue("_N_PF", System.Data.SqlDbType.BigInt).Value = _N_PF;
            #endregion 
            // Nothing here checks how many rows changed, so a missing row and a real update look
            // the same to the caller.
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Stamps the row as edited now. Other windows that loaded it earlier then fail
        /// Chek_AllReady_Updated.
        /// </summary>
        public void Update_LastUp()
        {
            // Needs a row in GlobalVars.dtPermissionUser for the editing user. The date and time
            // come from the fields, which the caller fills before the call.
            DataLayer.DataAccessLayer.connect();

            #region Query
            // All three stamp columns are written in one statement, so the editor, date and time
            // that Chek_AllReady_Updated compares always come from the same call.
            string query = @"update tbl_FF set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            // The key alone selects the row, with no fiscal-year filter, so a key from another
            // year is stamped too.
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // Reads the current user from the first row of dtPermissionUser. This throws if that
            // table is empty or its ID_tbl_Users is not an integer, and then the stamp is not
            // written.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            #endregion 
            // After this runs, the saving window's own dt_Old is out of date. If it saves again
            // without reloading the stamp, the check can reject its own earlier edit, because the
            // stored date or time now differs.
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the invoice number. Other tables that refer to the invoice by number are
        /// not touched here.
        /// </summary>
        public void Update_Number()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Nothing checks that the new N_F is unused in the fiscal year. If two rows end up
            // sharing a number, for example two rows with N_F 12 in the same year, Delete_N_F
            // later removes both.
            string query = @"update tbl_FF set N_F=@_N_F where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            // Both values are read from the fields at call time: the key selects the row and _N_F
            // is its new number.
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_N_F", System.Data.SqlDbType.BigInt).Value = _N_F;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// IS_PR is stored as text, not bit, so the caller decides the value that marks the invoice
        /// as printed.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Only IS_PR changes and the edit stamp stays. Marking an invoice as printed therefore
            // does not make other windows fail Chek_AllReady_Updated.
            string query = @"update tbl_FF set IS_PR=@_IS_PR where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Suspending or releasing an invoice touches only Spnd_F. The edit stamp is not refreshed.
        /// </summary>
        public void Update_Is_Suspend()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            string query = @"update tbl_FF set Spnd_F=@_Spnd_F
                                                           where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_Spnd_F", System.Data.SqlDbType.Bit).Value = _Spnd_F;
            #endregion
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only BG_F and leaves BG_F_Az as it was, so the two amounts can diverge if the
        /// caller does not update both.
        /// </summary>
        public void Update_BG_F()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // A single SET clause keyed by ID_tbl_FF. No other column is written, and that
            // includes the edit stamp.
            string query = @"update tbl_FF set BG_F=@_BG_F
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_BG_F", System.Data.SqlDbType.Decimal).Value = _BG_F;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only the profit column. The totals it may be derived from are not changed here.
        /// </summary>
        public void Update_Profit_Factor()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Pf_F alone is written and the edit stamp is left as it was, so other windows still
            // pass their check after this change.
            string query = @"update tbl_FF set Pf_F=@_Pf_F
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_Pf_F", System.Data.SqlDbType.Decimal).Value = _Pf_F;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The two columns are written together, so passing one value also overwrites the other
        /// with the field's current content.
        /// </summary>
        public void Update_Porsant_Padash_Bazaryab()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Worked case: to change only Prsnt_Bzy, the caller must first load the stored
            // Pdsh_Bzy into _Pdsh_Bzy. If that field is left at 0, the stored Pdsh_Bzy becomes 0.
            string query = @"update tbl_FF set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The single-column setters from here on change one reference column. They are used when a
        /// related record is created or replaced after the invoice already exists.
        /// </summary>
        public void Update_ID_tbl_DA()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Keyed by ID_tbl_FF alone. Passing 0 in _ID_tbl_DA stores 0, not NULL.
            string query = @"update tbl_FF set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// ID_tbl_S1 is also written by Update and Update_Taransaction, unlike DA, G1 and Ers. A
        /// later full update therefore overwrites what this stores with whatever _ID_tbl_S1 then
        /// holds.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            string query = @"update tbl_FF set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// After insert, this and its transactional twin are the only writers of ID_tbl_Ers,
        /// because the full updates skip that column.
        /// </summary>
        public void Update_ID_tbl_Ers()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            string query = @"update tbl_FF set ID_tbl_Ers=@_ID_tbl_Ers
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// After insert, this and its transactional twin are the only writers of ID_tbl_G1, because
        /// the full updates skip that column.
        /// </summary>
        public void Update_ID_tbl_G1()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            string query = @"update tbl_FF set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_G1;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes by key. A key that does not exist affects no rows and raises no error here.
        /// </summary>
        public void Delete_ID_tbl_FF()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Only tbl_FF is touched, and rows elsewhere that refer to this key are left as they
            // are. If the database enforces such a reference, the delete fails instead.
            string query = @"delete tbl_FF where ID_tbl_FF=@_ID_tbl_FF";
            #endregion
            #region Parameters
            // The delete is keyed only by ID_tbl_FF and, unlike Delete_N_F, ignores the fiscal
            // year.
            cmd.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The filter is N_F within the active fiscal year. Rows with the same number in other
        /// years are kept.
        /// </summary>
        public void Delete_N_F()
        {
            DataLayer.DataAccessLayer.connect();

            #region Query
            // Type_tbl_F is not part of the filter. For example, two rows with N_F 12 and
            // different Type_tbl_F values in the active year are both removed.
            string query = @"delete tbl_FF where N_F=@_N_F and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            #endregion
            #region Parameters
            // _N_F is taken from the field as is. Left at its default of 0, the call deletes any
            // rows stored with number 0 in the active year.
            cmd.Parameters.AddWithValue("_N_F", System.Data.SqlDbType.BigInt).Value = _N_F;
            // The year is read from GlobalVars at call time. If the active year changes between
            // loading and deleting, the statement targets the new year's rows.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            #endregion 
            base.docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        
        /// <summary>
        /// Runs a caller-built query text as is. The parameters are cleared and the connection is
        /// closed after every read, so do not call this in the middle of a plain command that still
        /// needs cmd.
        /// </summary>
        public DataTable select(string query)
        {
            // This empty table is replaced by the one dataselect returns, so it serves only until
            // that assignment.
            DataTable dt = new DataTable();
            dt = dataselect(query);
            // The collection is cleared even though this method adds no parameters, so cmd starts
            // empty for whatever runs next.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        
        /// <summary>
        /// Returns true when it is safe to save over the row. It returns false, after showing a
        /// message, when the row is gone, when the stored edit stamp differs from the one in
        /// dt_Old, or on any error. dt_Old must have at least one row with Dt_Up, Tm_Up and
        /// ID_tbl_Users_Up, or the comparison throws and the result is false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_FF1)
        {
            try
            {
                // ShamsiDate is used here only for its two comparison methods. No date is created
                // or converted from it.
                ShamsiDate d = new ShamsiDate();
                DataTable dt = new DataTable();

                // The existence check runs first so that reading Rows[0] of the second query below
                // cannot fail on a deleted row. The check is limited to the active fiscal year, so
                // a row from another year counts as deleted.
                dt = select("select ID_tbl_FF from tbl_FF where ID_tbl_FF="+ID_tbl_FF1.ToString()+" and ID_tbl_SalMaly="+GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty result means another window removed the invoice after it was loaded.
                if (!(dt.Rows.Count > 0))
                {
                    // Shows the message and then returns false, so the caller must not go on with
                    // the save. Nothing is retried.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // For ID_tbl_FF1 = 42 with active year 3, the text ends in "where ID_tbl_FF=42 and
                // ID_tbl_SalMaly=3". The id is a long, so its text holds only digits and an
                // optional minus sign.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_FF where ID_tbl_FF=" + ID_tbl_FF1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // An empty or 0 editor id means the row has never been stamped by Update_LastUp.
                // The check passes without comparing dates, even if dt_Old holds a different
                // stamp.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // The ids are compared as text, so 5 and 05 would count as different editors.
                if ((dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString()))
                {
                    // The editor mismatch and both date and time checks below show the same
                    // message, so the user cannot tell which part of the stamp differed.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The date and time are compared separately through ShamsiDate, and only after the
                // editor matches. An edit by the same user later on passes the editor test and is
                // caught here.
                if (!(d.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString())))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reached only when the editor and date agree. A difference in time alone is
                // enough to reject the save.
                if (!(d.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString())))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور فروش توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Any concurrent edit that keeps all three stamp values unchanged passes
                // undetected.
                return true;

            }
            catch (Exception ex)
            {
                // Shows the exception text itself. Any failure, including a failed select or a
                // short dt_Old, ends as false, which the caller handles like a detected conflict.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same insert as Insert, but on cmd1 and with IsHavale included. It does not connect or
        /// disconnect, so the caller must have opened the connection and transaction behind cmd1
        /// and must commit or roll back from the returned flag.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {

                #region Query
                // IsHavale sits between Conred_F and Haz_Shekan in both the column list and the
                // values list. Adding or moving a column means changing both lists at the same
                // place.
                string query = @"insert into tbl_FF(Type_tbl_F,Type_Forosh,N_F,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Partner_Branch,
                                                ID_tbl_Bzy,
                                                ID_tbl_Arz,
                                                Mbg_Arz,
                                                Tkh_N_F,
                                                Tkh_N_F_Az,
                                                Tkh_K_F,
                                                Tkh_A_F,
                                                Tkh_A_F_Az,
                                                JM_F,
                                                JM_F_Az,
                                                JAv_F,
                                                JAv_F_Az,
                                                J_Hz_F,
                                                J_Hz_F_Az,
                                                Typ_Haz,
                                                J_F,
                                                J_F_Az,
                                                BG_F,
                                                BG_F_Az,
                                                J_Tedad_Asl_F,
                                                J_Tedad_Fare_F,
                                                Dc_F,
                                                Pf_F,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_Sar_F,
                                                Dt_F,
                                                Dt_C_F,
                                                Tm_C_F,
                                                Conred_F,
                                                IsHavale,
                                                Haz_Shekan,
                                                Spnd_F,
                                                ID_tbl_DA, 
                                                ID_tbl_G1, 
                                                ID_tbl_S1, 
                                                ID_tbl_Ers, 
                                                IS_PR, 
                                                N_PF, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_Type_Forosh,@_N_F,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Partner_Branch,
                                                @_ID_tbl_Bzy,
                                                @_ID_tbl_Arz,
                                                @_Mbg_Arz,
                                                @_Tkh_N_F,
                                                @_Tkh_N_F_Az,
                                                @_Tkh_K_F,
                                                @_Tkh_A_F,
                                                @_Tkh_A_F_Az,
                                                @_JM_F,
                                                @_JM_F_Az,
                                                @_JAv_F,
                                                @_JAv_F_Az,
                                                @_J_Hz_F,
                                                @_J_Hz_F_Az,
                                                @_Typ_Haz,
                                                @_J_F,
                                                @_J_F_Az,
                                                @_BG_F,
                                                @_BG_F_Az,
                                                @_J_Tedad_Asl_F,
                                                @_J_Tedad_Fare_F,
                                                @_Dc_F,
                                                @_Pf_F,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_Sar_F,
                                                @_Dt_F,
                                                @_Dt_C_F,
                                                @_Tm_C_F,
                                                @_Conred_F,
                                                @_IsHavale,
                                                @_Haz_Shekan,
                                                @_Spnd_F,
                                                @_ID_tbl_DA, 
                                                @_ID_tbl_G1, 
                                                @_ID_tbl_S1, 
                                                @_ID_tbl_Ers, 
                                                @_IS_PR, 
                                                @_N_PF, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                #endregion
                #region Parameters
                // Parameters go on cmd1, not cmd, so a plain select on cmd that runs between
                // transactional statements does not mix its parameters with these.
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_Forosh", System.Data.SqlDbType.NVarChar).Value = _Type_Forosh;
                // As in Insert, the number is taken as given. Inside the transaction, a caller can
                // look up and check N_F with select_Taransaction before this runs.
                cmd1.Parameters.AddWithValue("_N_F", System.Data.SqlDbType.BigInt).Value = _N_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", System.Data.SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", System.Data.SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Tkh_N_F", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F;
                cmd1.Parameters.AddWithValue("_Tkh_N_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F_Az;
                cmd1.Parameters.AddWithValue("_Tkh_K_F", System.Data.SqlDbType.Decimal).Value = _Tkh_K_F;
                cmd1.Parameters.AddWithValue("_Tkh_A_F", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F;
                cmd1.Parameters.AddWithValue("_Tkh_A_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F_Az;
                cmd1.Parameters.AddWithValue("_JM_F", System.Data.SqlDbType.Decimal).Value = _JM_F;
                cmd1.Parameters.AddWithValue("_JM_F_Az", System.Data.SqlDbType.Decimal).Value = _JM_F_Az;
                cmd1.Parameters.AddWithValue("_JAv_F", System.Data.SqlDbType.Decimal).Value = _JAv_F;
                cmd1.Parameters.AddWithValue("_JAv_F_Az", System.Data.SqlDbType.Decimal).Value = _JAv_F_Az;
                cmd1.Parameters.AddWithValue("_J_Hz_F", System.Data.SqlDbType.Decimal).Value = _J_Hz_F;
                cmd1.Parameters.AddWithValue("_J_Hz_F_Az", System.Data.SqlDbType.Decimal).Value = _J_Hz_F_Az;
                cmd1.Parameters.AddWithValue("_Typ_Haz", System.Data.SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_F", System.Data.SqlDbType.Decimal).Value = _J_F;
                cmd1.Parameters.AddWithValue("_J_F_Az", System.Data.SqlDbType.Decimal).Value = _J_F_Az;
                cmd1.Parameters.AddWithValue("_BG_F", System.Data.SqlDbType.Decimal).Value = _BG_F;
                cmd1.Parameters.AddWithValue("_BG_F_Az", System.Data.SqlDbType.Decimal).Value = _BG_F_Az;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Asl_F;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Fare_F;
                cmd1.Parameters.AddWithValue("_Dc_F", System.Data.SqlDbType.NVarChar).Value = _Dc_F;
                cmd1.Parameters.AddWithValue("_Pf_F", System.Data.SqlDbType.Decimal).Value = _Pf_F;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", System.Data.SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", System.Data.SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", System.Data.SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_F", System.Data.SqlDbType.NVarChar).Value = _Dt_Sar_F;
                cmd1.Parameters.AddWithValue("_Dt_F", System.Data.SqlDbType.NVarChar).Value = _Dt_F;
                cmd1.Parameters.AddWithValue("_Dt_C_F", System.Data.SqlDbType.NVarChar).Value = _Dt_C_F;
                cmd1.Parameters.AddWithValue("_Tm_C_F", System.Data.SqlDbType.NVarChar).Value = _Tm_C_F;
                cmd1.Parameters.AddWithValue("_Conred_F", System.Data.SqlDbType.Bit).Value = _Conred_F;
                cmd1.Parameters.AddWithValue("_IsHavale", System.Data.SqlDbType.Bit).Value = _IsHavale;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", System.Data.SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_Spnd_F", System.Data.SqlDbType.Bit).Value = _Spnd_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
                cmd1.Parameters.AddWithValue("_N_PF", System.Data.SqlDbType.BigInt).Value = _N_PF;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
                #endregion 
                // docommand1 reports failure as false. Both branches clear the parameters so that
                // the next statement in the same transaction starts from an empty collection.
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                // Any exception while binding or executing ends here as false. No message is shown
                // and nothing is rethrown, so the caller learns only the flag.
                return false;
            }
        }

        /// <summary>
        /// Transactional counterpart of Update that also writes IsHavale. The same rule applies:
        /// fields left unset overwrite the stored columns.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {

                #region Query
                // Same SET list as Update, with IsHavale added after Conred_F. IS_PR, ID_tbl_DA,
                // ID_tbl_G1 and ID_tbl_Ers are again not written.
                string query = @"update tbl_FF set 
                                                 Type_Forosh=@_Type_Forosh,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Partner_Branch=@_ID_tbl_Partner_Branch,
                                                 ID_tbl_Bzy=@_ID_tbl_Bzy,
                                                 ID_tbl_Arz=@_ID_tbl_Arz,
                                                 Mbg_Arz=@_Mbg_Arz,
                                                 Tkh_N_F=@_Tkh_N_F,
                                                 Tkh_N_F_Az=@_Tkh_N_F_Az,
                                                 Tkh_K_F=@_Tkh_K_F,
                                                 Tkh_A_F=@_Tkh_A_F,
                                                 Tkh_A_F_Az=@_Tkh_A_F_Az,
                                                 JM_F=@_JM_F,
                                                 JM_F_Az=@_JM_F_Az,
                                                 JAv_F=@_JAv_F,
                                                 JAv_F_Az=@_JAv_F_Az,
                                                 J_Hz_F=@_J_Hz_F,
                                                 J_Hz_F_Az=@_J_Hz_F_Az,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_F=@_J_F,
                                                 J_F_Az=@_J_F_Az,
                                                 BG_F=@_BG_F,
                                                 BG_F_Az=@_BG_F_Az,
                                                 J_Tedad_Asl_F=@_J_Tedad_Asl_F,
                                                 J_Tedad_Fare_F=@_J_Tedad_Fare_F,
                                                 Dc_F=@_Dc_F,
                                                 Pf_F=@_Pf_F,
                                                 Prsnt_Bzy=@_Prsnt_Bzy,
                                                 Pdsh_Bzy=@_Pdsh_Bzy,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_F=@_Dt_Sar_F,
                                                 Dt_F=@_Dt_F,
                                                 Conred_F=@_Conred_F,
                                                 IsHavale=@_IsHavale,
                                                 Haz_Shekan=@_Haz_Shekan,
                                                 Spnd_F=@_Spnd_F,
                                                 ID_tbl_S1=@_ID_tbl_S1,
                                                 N_PF=@_N_PF
                                                 where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                // _ID_tbl_FF is read when this runs. A caller that has just inserted in the same
                // transaction must fetch the new key first, for example with select_Taransaction,
                // because Insert_Taransaction does not set it.
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_Type_Forosh", System.Data.SqlDbType.NVarChar).Value = _Type_Forosh;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_ID_tbl_Arz", System.Data.SqlDbType.Int).Value = _ID_tbl_Arz;
                cmd1.Parameters.AddWithValue("_Mbg_Arz", System.Data.SqlDbType.Decimal).Value = _Mbg_Arz;
                cmd1.Parameters.AddWithValue("_Tkh_N_F", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F;
                cmd1.Parameters.AddWithValue("_Tkh_N_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_N_F_Az;
                cmd1.Parameters.AddWithValue("_Tkh_K_F", System.Data.SqlDbType.Decimal).Value = _Tkh_K_F;
                cmd1.Parameters.AddWithValue("_Tkh_A_F", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F;
                cmd1.Parameters.AddWithValue("_Tkh_A_F_Az", System.Data.SqlDbType.Decimal).Value = _Tkh_A_F_Az;
                cmd1.Parameters.AddWithValue("_JM_F", System.Data.SqlDbType.Decimal).Value = _JM_F;
                cmd1.Parameters.AddWithValue("_JM_F_Az", System.Data.SqlDbType.Decimal).Value = _JM_F_Az;
                cmd1.Parameters.AddWithValue("_JAv_F", System.Data.SqlDbType.Decimal).Value = _JAv_F;
                cmd1.Parameters.AddWithValue("_JAv_F_Az", System.Data.SqlDbType.Decimal).Value = _JAv_F_Az;
                cmd1.Parameters.AddWithValue("_J_Hz_F", System.Data.SqlDbType.Decimal).Value = _J_Hz_F;
                cmd1.Parameters.AddWithValue("_J_Hz_F_Az", System.Data.SqlDbType.Decimal).Value = _J_Hz_F_Az;
                cmd1.Parameters.AddWithValue("_Typ_Haz", System.Data.SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_F", System.Data.SqlDbType.Decimal).Value = _J_F;
                cmd1.Parameters.AddWithValue("_J_F_Az", System.Data.SqlDbType.Decimal).Value = _J_F_Az;
                cmd1.Parameters.AddWithValue("_BG_F", System.Data.SqlDbType.Decimal).Value = _BG_F;
                cmd1.Parameters.AddWithValue("_BG_F_Az", System.Data.SqlDbType.Decimal).Value = _BG_F_Az;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Asl_F;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_F", System.Data.SqlDbType.Decimal).Value = _J_Tedad_Fare_F;
                cmd1.Parameters.AddWithValue("_Dc_F", System.Data.SqlDbType.NVarChar).Value = _Dc_F;
                cmd1.Parameters.AddWithValue("_Pf_F", System.Data.SqlDbType.Decimal).Value = _Pf_F;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", System.Data.SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", System.Data.SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", System.Data.SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_F", System.Data.SqlDbType.NVarChar).Value = _Dt_Sar_F;
                cmd1.Parameters.AddWithValue("_Dt_F", System.Data.SqlDbType.NVarChar).Value = _Dt_F;
                cmd1.Parameters.AddWithValue("_Conred_F", System.Data.SqlDbType.Bit).Value = _Conred_F;
                cmd1.Parameters.AddWithValue("_IsHavale", System.Data.SqlDbType.Bit).Value = _IsHavale;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", System.Data.SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_Spnd_F", System.Data.SqlDbType.Bit).Value = _Spnd_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_N_PF", System.Data.SqlDbType.BigInt).Value = _N_PF;
                #endregion 
                // No row-count check is added here. Success is whatever docommand1 reports.
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                // Returns false without detail. The caller's rollback then also undoes earlier
                // statements of the same transaction.
                return false;
            }
        }

        /// <summary>
        /// The edit stamp inside the transaction. It is written only if the caller commits, so a
        /// rollback leaves the old stamp that other windows compare against.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                #region Query
                // The same three-column stamp as Update_LastUp, sent through cmd1 so it belongs to
                // the same transaction as the full update it records.
                string query = @"update tbl_FF set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                // Throws inside the try when dtPermissionUser has no row, which is reported as
                // false like any other failure.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                #endregion 
                // Run this after Update_Taransaction in the same transaction, so that a commit
                // publishes the data and its stamp together.
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// The only single-column writer for Conred_F, and it exists only in transactional form.
        /// </summary>
        public bool Update_Conred_F_Taransaction()
        {
            try
            {
                #region Query
                // Changing Conred_F alone leaves the edit stamp, so other windows pass their
                // check. A later full update from one of them then writes its own _Conred_F back.
                string query = @"update tbl_FF set Conred_F=@_Conred_F where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_Conred_F", System.Data.SqlDbType.Bit).Value = _Conred_F;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Renumbers inside the transaction, so a rollback restores the previous number together
        /// with any related changes.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                #region Query
                // Same statement as Update_Number, and again no uniqueness check of N_F is made.
                string query = @"update tbl_FF set N_F=@_N_F where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_N_F", System.Data.SqlDbType.BigInt).Value = _N_F;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_IS_Printed_Factor. The printed mark is kept only if the
        /// caller commits.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set IS_PR=@_IS_PR where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_Is_Suspend. Only Spnd_F changes, and only once the caller
        /// commits.
        /// </summary>
        public bool Update_Is_Suspend_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set Spnd_F=@_Spnd_F where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_Spnd_F", System.Data.SqlDbType.Bit).Value = _Spnd_F;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_BG_F. BG_F_Az is again left as stored.
        /// </summary>
        public bool Update_BG_F_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set BG_F=@_BG_F where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_BG_F", System.Data.SqlDbType.Decimal).Value = _BG_F;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_Profit_Factor. Only Pf_F changes, and the edit stamp stays
        /// as stored.
        /// </summary>
        public bool Update_Profit_Factor_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set Pf_F=@_Pf_F where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_Pf_F", System.Data.SqlDbType.Decimal).Value = _Pf_F;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_Porsant_Padash_Bazaryab. Both fields are written together
        /// here as well, so both must hold current values.
        /// </summary>
        public bool Update_Porsant_Padash_Bazaryab_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_ID_tbl_DA. Like the S1, Ers and G1 twins below, it changes
        /// one reference column and leaves the edit stamp as stored.
        /// </summary>
        public bool Update_ID_tbl_DA_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set ID_tbl_DA=@_ID_tbl_DA where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_ID_tbl_S1. A later full update rewrites ID_tbl_S1 from its
        /// field, whether in the same transaction or outside it.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_ID_tbl_Ers. Apart from that method, it is the only writer
        /// of the column after insert.
        /// </summary>
        public bool Update_ID_tbl_Ers_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set ID_tbl_Ers=@_ID_tbl_Ers where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Ers;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional twin of Update_ID_tbl_G1. Apart from that method, it is the only writer of
        /// the column after insert.
        /// </summary>
        public bool Update_ID_tbl_G1_Taransaction()
        {
            try
            {
                #region Query
                string query = @"update tbl_FF set ID_tbl_G1=@_ID_tbl_G1 where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_G1;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes one row by key within the caller's transaction. A missing key is not treated as
        /// a failure here; the result depends only on docommand1.
        /// </summary>
        public bool Delete_ID_tbl_FF_Taransaction()
        {
            try
            {
                #region Query
                // Rows elsewhere that refer to this key are not deleted here. Running their
                // deletes in the same transaction lets one rollback restore all of them.
                string query = @"delete tbl_FF where ID_tbl_FF=@_ID_tbl_FF";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_ID_tbl_FF", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FF;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Same rule as Delete_N_F: rows with this number are removed only within the active fiscal
        /// year.
        /// </summary>
        public bool Delete_N_F_Taransaction()
        {
            try
            {
                #region Query
                // Same filter as Delete_N_F, so Type_tbl_F is again not part of it, and every row
                // with this number in the active year is removed.
                string query = @"delete tbl_FF where N_F=@_N_F and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                #endregion
                #region Parameters
                cmd1.Parameters.AddWithValue("_N_F", System.Data.SqlDbType.BigInt).Value = _N_F;
                // The year is read from GlobalVars when this statement is built, not when the
                // transaction began.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                #endregion 
                if (base.docommand1(query))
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
            catch (Exception EX)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through cmd1 so it sees uncommitted changes of the running transaction. Unlike
        /// select, it leaves the connection open because the transaction still needs it.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clearing cmd1 here keeps any parameters a caller added for this query from carrying
            // over into the next transactional statement.
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion

    }
}
