/*
 * Reads and writes rows of the SQL table tbl_FFB_KHed, one row per instance, with the public
 * fields holding the column values that each statement binds as named parameters. A caller sets
 * the fields first and then calls a method; no method here assigns any field, so values stay on
 * the instance from one call to the next. The plain methods wrap the inherited cmd between connect
 * and disconnect. The _Taransaction methods, Update_Porsant_Padash_Bazaryab and
 * select_Taransaction run on cmd1 through docommand1 or dataselect1, never open or close anything,
 * and report success as a bool. Chek_AllReady_Updated compares the stored stamp columns Dt_Up,
 * Tm_Up and ID_tbl_Users_Up with an earlier copy of the row, and the Update_LastUp methods write
 * that stamp.
 */
using System.Windows.Forms;
using System.Data;
namespace ClassLayer.Factor
{
    /// <summary>
    /// Gets connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1 from
    /// DataLayer.DataAccessLayer. Every method on an instance shares cmd or cmd1 with the others,
    /// which is why each one clears that command's parameter collection after its statement has
    /// run.
    /// </summary>
    public class tbl_FFBB_KHed_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Row key. Every update and both ID-based deletes filter on it alone, without the fiscal
        /// year. Neither insert writes it, so after an insert it still holds whatever the caller
        /// last set.
        /// </summary>
        public long _ID_tbl_FFB_KHed = 0;
        /// <summary>
        /// Written only by the two inserts; no update in this class changes the type stored for an
        /// existing row.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// Inserted as given, and changed afterwards only through Update_Number or
        /// Update_Number_Taransaction. Together with the current fiscal year it is the match used
        /// by the delete-by-number methods.
        /// </summary>
        public long _N_FFB_KHed = 0;
        public long _ID_tbl_TarafHesab = 0;
        public string _CoeBranch_TarafHesab;
        public long _ID_tbl_TarafHesab_Moj = 0;
        public double _Pors_Mbg = 0;
        public bool _rdo1;
        public bool _rdo2;
        public double _Tkh_N_FFB_KHed = 0;
        public double _Tkh_K_FFB_KHed = 0;
        public double _Tkh_A_FFB_KHed = 0;
        public double _JM_FFB_KHed = 0;
        public double _JAv_FFB_KHed;
        public double _J_Hz_FFB_KHed = 0;
        public double _J_FFB_KHed = 0;
        public double _BG_FFB_KHed = 0;
        public long _J_Tedad_Asli_FFB_KHed = 0;
        public long _J_Tedad_Farei_FFB_KHed = 0;
        public string _Dc_FFB_KHed;
        public string _Dt_FFB_KHed;
        /// <summary>
        /// Creation date and time, written only on insert; neither full update touches them, so
        /// they keep the values first saved.
        /// </summary>
        public string _Dt_C_FFB_KHed;
        public string _Tm_C_FFB_KHed;
        public bool _Conred_FFB_KHed;
        /// <summary>
        /// Set on insert and afterwards only through Update_ID_tbl_PA or its _Taransaction variant;
        /// both full updates leave this column alone.
        /// </summary>
        public long _ID_tbl_PA = 0;
        /// <summary>
        /// Written by both inserts, both full updates and its own single-column updates, so any of
        /// those calls replaces the stored value with this field.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        /// <summary>
        /// Like _ID_tbl_PA, left out of the full updates; it changes only through
        /// Update_IS_Printed_Factor or its _Taransaction variant.
        /// </summary>
        public string _IS_PR;
        /// <summary>
        /// Only Insert_Taransaction writes this and the next two fields; plain Insert omits their
        /// columns. Prsnt_Bzy and Pdsh_Bzy can later be changed by Update_Porsant_Padash_Bazaryab,
        /// but no method here changes ID_tbl_Bzy after insert.
        /// </summary>
        public long _ID_tbl_Bzy = 0;
        public double _Prsnt_Bzy = 0;
        public double _Pdsh_Bzy = 0;
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// These two start as empty strings, so unlike the other string fields they are not null
        /// when bound unless a caller assigns null.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Written only by the two inserts; nothing here updates the creating user afterwards.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// Inserted as the field holds it, default 0. The Update_LastUp methods ignore this field
        /// and take the user from GlobalVars.dtPermissionUser instead. A stored 0 or NULL makes
        /// Chek_AllReady_Updated accept the row without comparing anything.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Adds one row from the fields, leaving out _ID_tbl_FFB_KHed and the three Bzy fields;
        /// their columns get the column default or NULL. The order connect, bind, docommand, Clear,
        /// disconnect repeats in every plain method below.
        /// </summary>
        public void Insert()
        {
            connect();
            // The placeholders carry an @ prefix while the names bound below omit it; apart from
            // that the names must match one for one. The column list and the values list must also
            // stay in the same order, since SQL pairs them by position.
            string str = @"insert into tbl_FFB_KHed(Type_tbl_F,N_FFB_KHed,
                                                ID_tbl_TarafHesab,
                                                CoeBranch_TarafHesab,
                                                ID_tbl_TarafHesab_Moj,
                                                Pors_Mbg,
                                                rdo1,
                                                rdo2,
                                                Tkh_N_FFB_KHed,
                                                Tkh_K_FFB_KHed,
                                                Tkh_A_FFB_KHed,
                                                JM_FFB_KHed,
                                                JAv_FFB_KHed,
                                                J_Hz_FFB_KHed,
                                                J_FFB_KHed,
                                                BG_FFB_KHed,
                                                J_Tedad_Asli_FFB_KHed,
                                                J_Tedad_Farei_FFB_KHed,
                                                Dc_FFB_KHed,
                                                Dt_FFB_KHed,
                                                Dt_C_FFB_KHed,
                                                Tm_C_FFB_KHed,
                                                Conred_FFB_KHed,
                                                ID_tbl_PA, 
                                                ID_tbl_S1, 
                                                IS_PR, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_N_FFB_KHed,
                                                @_ID_tbl_TarafHesab,
                                                @_CoeBranch_TarafHesab,
                                                @_ID_tbl_TarafHesab_Moj,
                                                @_Pors_Mbg,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Tkh_N_FFB_KHed,
                                                @_Tkh_K_FFB_KHed,
                                                @_Tkh_A_FFB_KHed,
                                                @_JM_FFB_KHed,
                                                @_JAv_FFB_KHed,
                                                @_J_Hz_FFB_KHed,
                                                @_J_FFB_KHed,
                                                @_BG_FFB_KHed,
                                                @_J_Tedad_Asli_FFB_KHed,
                                                @_J_Tedad_Farei_FFB_KHed,
                                                @_Dc_FFB_KHed,
                                                @_Dt_FFB_KHed,
                                                @_Dt_C_FFB_KHed,
                                                @_Tm_C_FFB_KHed,
                                                @_Conred_FFB_KHed,
                                                @_ID_tbl_PA, 
                                                @_ID_tbl_S1, 
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // AddWithValue receives a SqlDbType member as its value argument, and the .Value
            // assignment on the same line replaces it, so the bound value is the field's. A string
            // field still null here is bound as a null Value, which SqlClient treats as a
            // parameter that was not supplied, so every string field needs a value before this
            // call.
            cmd.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_N_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _N_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_CoeBranch_TarafHesab", System.Data.SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
            cmd.Parameters.AddWithValue("_Pors_Mbg", System.Data.SqlDbType.Decimal).Value = _Pors_Mbg;
            cmd.Parameters.AddWithValue("_rdo1", System.Data.SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", System.Data.SqlDbType.Bit).Value = _rdo2;
            cmd.Parameters.AddWithValue("_Tkh_N_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_N_FFB_KHed;
            cmd.Parameters.AddWithValue("_Tkh_K_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_K_FFB_KHed;
            cmd.Parameters.AddWithValue("_Tkh_A_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_A_FFB_KHed;
            cmd.Parameters.AddWithValue("_JM_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JM_FFB_KHed;
            cmd.Parameters.AddWithValue("_JAv_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JAv_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_Hz_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_Hz_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_FFB_KHed;
            cmd.Parameters.AddWithValue("_BG_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _BG_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Asli_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Asli_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Farei_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Farei_FFB_KHed;
            cmd.Parameters.AddWithValue("_Dc_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dc_FFB_KHed;
            cmd.Parameters.AddWithValue("_Dt_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dt_FFB_KHed;
            cmd.Parameters.AddWithValue("_Dt_C_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dt_C_FFB_KHed;
            cmd.Parameters.AddWithValue("_Tm_C_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Tm_C_FFB_KHed;
            cmd.Parameters.AddWithValue("_Conred_FFB_KHed", System.Data.SqlDbType.Bit).Value = _Conred_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_PA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
            // The fiscal year is read from GlobalVars when the call runs, so the row is filed
            // under whichever year is selected at that moment.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // With the default 0 stored here, the new row passes Chek_AllReady_Updated for any
            // earlier copy until an Update_LastUp call stamps it.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(str);
            // Clearing means the next method on this instance does not find these names already
            // bound; a repeated AddWithValue with the same name would add a second parameter of
            // that name and the statement would fail.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites twenty data columns of the row whose ID_tbl_FFB_KHed equals the field. Type,
        /// number, creation date and time, ID_tbl_PA, IS_PR, the Bzy columns, fiscal year, users
        /// and the stamp stay as stored, so they need their own methods or keep their inserted
        /// values. An ID with no matching row changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            string str = @"update tbl_FFB_KHed set 
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 CoeBranch_TarafHesab=@_CoeBranch_TarafHesab,
                                                 ID_tbl_TarafHesab_Moj=@_ID_tbl_TarafHesab_Moj,
                                                 Pors_Mbg=@_Pors_Mbg,
                                                 rdo1=@_rdo1,
                                                 rdo2=@_rdo2,
                                                 Tkh_N_FFB_KHed=@_Tkh_N_FFB_KHed,
                                                 Tkh_K_FFB_KHed=@_Tkh_K_FFB_KHed,
                                                 Tkh_A_FFB_KHed=@_Tkh_A_FFB_KHed,
                                                 JM_FFB_KHed=@_JM_FFB_KHed,
                                                 JAv_FFB_KHed=@_JAv_FFB_KHed,
                                                 J_Hz_FFB_KHed=@_J_Hz_FFB_KHed,
                                                 J_FFB_KHed=@_J_FFB_KHed,
                                                 BG_FFB_KHed=@_BG_FFB_KHed,
                                                 J_Tedad_Asli_FFB_KHed=@_J_Tedad_Asli_FFB_KHed,
                                                 J_Tedad_Farei_FFB_KHed=@_J_Tedad_Farei_FFB_KHed,
                                                 Dc_FFB_KHed=@_Dc_FFB_KHed,
                                                 Dt_FFB_KHed=@_Dt_FFB_KHed,
                                                 Conred_FFB_KHed=@_Conred_FFB_KHed,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            // Matched on the ID only; unlike Chek_AllReady_Updated and the delete by number, the
            // fiscal year is not part of the filter.
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_CoeBranch_TarafHesab", System.Data.SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
            cmd.Parameters.AddWithValue("_Pors_Mbg", System.Data.SqlDbType.Decimal).Value = _Pors_Mbg;
            cmd.Parameters.AddWithValue("_rdo1", System.Data.SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", System.Data.SqlDbType.Bit).Value = _rdo2;
            cmd.Parameters.AddWithValue("_Tkh_N_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_N_FFB_KHed;
            cmd.Parameters.AddWithValue("_Tkh_K_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_K_FFB_KHed;
            cmd.Parameters.AddWithValue("_Tkh_A_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_A_FFB_KHed;
            cmd.Parameters.AddWithValue("_JM_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JM_FFB_KHed;
            cmd.Parameters.AddWithValue("_JAv_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JAv_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_Hz_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_Hz_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_FFB_KHed;
            cmd.Parameters.AddWithValue("_BG_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _BG_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Asli_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Asli_FFB_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Farei_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Farei_FFB_KHed;
            cmd.Parameters.AddWithValue("_Dc_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dc_FFB_KHed;
            cmd.Parameters.AddWithValue("_Dt_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dt_FFB_KHed;
            cmd.Parameters.AddWithValue("_Conred_FFB_KHed", System.Data.SqlDbType.Bit).Value = _Conred_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row with _Dt_Up, _Tm_Up and the current user's ID, the three values
        /// Chek_AllReady_Updated compares. A copy of the row read before this call then fails that
        /// check whenever any of the three values changed.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string str = @"update tbl_FFB_KHed set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // The user comes from the first row of GlobalVars.dtPermissionUser, column
            // ID_tbl_Users, parsed as an int; an empty table or text that is not an integer makes
            // this line throw.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only N_FFB_KHed of the row keyed by the ID field. The delete-by-number methods
        /// match on this column, so after a renumbering they reach the row by its new number only.
        /// </summary>
        public void Update_Number()
        {
            connect();
            string str = @"update tbl_FFB_KHed set N_FFB_KHed=@_N_FFB_KHed where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_N_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _N_FFB_KHed;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets only IS_PR, a text column, for the row keyed by the ID field; all other columns
        /// keep their stored values.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();
            string str = @"update tbl_FFB_KHed set IS_PR=@_IS_PR where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes BG_FFB_KHed alone. The full Update also writes it, so this call changes that
        /// total without touching the other nineteen columns.
        /// </summary>
        public void Update_BG_FFB_KHed()
        {
            connect();
            string str = @"update tbl_FFB_KHed set BG_FFB_KHed=@_BG_FFB_KHed
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_BG_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _BG_FFB_KHed;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// ID_tbl_PA is outside both full updates, so this method or its _Taransaction variant is
        /// how the value changes after insert.
        /// </summary>
        public void Update_ID_tbl_PA()
        {
            connect();
            string str = @"update tbl_FFB_KHed set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_PA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// The same single-column pattern for ID_tbl_S1, which the full Update also writes.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string str = @"update tbl_FFB_KHed set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes rows whose ID_tbl_FFB_KHed equals the field, with no fiscal-year filter, unlike
        /// Delete_N_FFB_KHed.
        /// </summary>
        public void Delete_ID_tbl_FFB_KHed()
        {
            connect();
            string str = @"delete tbl_FFB_KHed where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes by invoice number in the current fiscal year, with no filter on type. Every row
        /// of that year in tbl_FFB_KHed carrying this N_FFB_KHed is removed.
        /// </summary>
        public void Delete_N_FFB_KHed()
        {
            connect();
            string str = @"delete tbl_FFB_KHed where N_FFB_KHed=@_N_FFB_KHed and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            // Only the number and the year are bound; _ID_tbl_FFB_KHed plays no part in this
            // delete.
            cmd.Parameters.AddWithValue("_N_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _N_FFB_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(str);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text through dataselect between connect and disconnect and returns
        /// the table it yields. No parameters are bound here, so any values must already be written
        /// into the string.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Empties cmd of whatever parameters are on it, so the next statement on this instance
            // starts from an empty list.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Checks that the stored row still matches a copy read earlier. It returns true when the
        /// row exists and either was never stamped or has the same user, date and time in its Up
        /// columns as row 0 of dt_Old. Otherwise it shows a Persian warning and returns false.
        /// dt_Old needs a row with the columns Dt_Up, Tm_Up and ID_tbl_Users_Up.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_FFB_KHed1)
        {
            try
            {
                // ShamsiDate supplies both comparisons made further down.
                ShamsiDate _ShamsiDate = new ShamsiDate();
                DataTable dt = new DataTable();
                // The ID and the year are a long and an int turned to text, so only digits, plus a
                // minus sign for negatives, reach the SQL. Both lookups also filter on the current
                // fiscal year, so a row stored under another year counts as deleted.
                dt = select("select ID_tbl_FFB_KHed from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + ID_tbl_FFB_KHed1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row found: the warning says the record was deleted by another form, and the
                // check fails.
                if (!(dt.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A second read fetches the stamp columns. If the row disappears between the two
                // reads, Rows[0] throws and the catch below returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_FFB_KHed where ID_tbl_FFB_KHed=" + ID_tbl_FFB_KHed1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A NULL column becomes "" through ToString, so a row holding NULL or 0 here has
                // never been stamped and passes without any look at dt_Old. Example: stored
                // ID_tbl_Users_Up "0" and dt_Old holding "12" gives true.
                if ((dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "") || (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")) return true;
                // Compared as text. A stored "12" against "12" in dt_Old goes on to the date
                // check; against "7" it fails with the edited-by-another-form warning.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // With the same user, the stored and earlier Dt_Up strings go to
                // Check_Date_IS_Equal_Or_No, and a false result fails the check.
                if (!_ShamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Last step: Tm_Up goes through Check_Time, and only when that passes too does the
                // method return true.
                if (!_ShamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور برگشت از فروش خدمت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                    return true;
            }
            catch (System.Exception Err)
            {
                // Any exception, including a missing column or an empty dt_Old, shows its own
                // message and returns false, so the result alone cannot tell a conflict from an
                // error.
                FarsiMessageBox.MsgBox.ShowMessage(0, Err.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Inserts like Insert but also writes ID_tbl_Bzy, Prsnt_Bzy and Pdsh_Bzy. It runs on cmd1
        /// through docommand1 without connect or disconnect, so cmd1 is used in whatever state it
        /// is in when called. It returns docommand1's result, or false on any exception, and shows
        /// no message.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string str = @"insert into tbl_FFB_KHed(Type_tbl_F,N_FFB_KHed,
                                                ID_tbl_TarafHesab,
                                                CoeBranch_TarafHesab,
                                                ID_tbl_TarafHesab_Moj,
                                                Pors_Mbg,
                                                rdo1,
                                                rdo2,
                                                Tkh_N_FFB_KHed,
                                                Tkh_K_FFB_KHed,
                                                Tkh_A_FFB_KHed,
                                                JM_FFB_KHed,
                                                JAv_FFB_KHed,
                                                J_Hz_FFB_KHed,
                                                J_FFB_KHed,
                                                BG_FFB_KHed,
                                                J_Tedad_Asli_FFB_KHed,
                                                J_Tedad_Farei_FFB_KHed,
                                                Dc_FFB_KHed,
                                                Dt_FFB_KHed,
                                                Dt_C_FFB_KHed,
                                                Tm_C_FFB_KHed,
                                                Conred_FFB_KHed,
                                                ID_tbl_PA, 
                                                ID_tbl_S1, 
                                                IS_PR, 
                                                ID_tbl_Bzy,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_N_FFB_KHed,
                                                @_ID_tbl_TarafHesab,
                                                @_CoeBranch_TarafHesab,
                                                @_ID_tbl_TarafHesab_Moj,
                                                @_Pors_Mbg,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Tkh_N_FFB_KHed,
                                                @_Tkh_K_FFB_KHed,
                                                @_Tkh_A_FFB_KHed,
                                                @_JM_FFB_KHed,
                                                @_JAv_FFB_KHed,
                                                @_J_Hz_FFB_KHed,
                                                @_J_FFB_KHed,
                                                @_BG_FFB_KHed,
                                                @_J_Tedad_Asli_FFB_KHed,
                                                @_J_Tedad_Farei_FFB_KHed,
                                                @_Dc_FFB_KHed,
                                                @_Dt_FFB_KHed,
                                                @_Dt_C_FFB_KHed,
                                                @_Tm_C_FFB_KHed,
                                                @_Conred_FFB_KHed,
                                                @_ID_tbl_PA, 
                                                @_ID_tbl_S1, 
                                                @_IS_PR, 
                                                @_ID_tbl_Bzy,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                // Bound to cmd1. The names must match the placeholders, including the three Bzy
                // ones that sit just before the fiscal year in both lists.
                cmd1.Parameters.AddWithValue("_Type_tbl_F", System.Data.SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_N_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _N_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_CoeBranch_TarafHesab", System.Data.SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
                cmd1.Parameters.AddWithValue("_Pors_Mbg", System.Data.SqlDbType.Decimal).Value = _Pors_Mbg;
                cmd1.Parameters.AddWithValue("_rdo1", System.Data.SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", System.Data.SqlDbType.Bit).Value = _rdo2;
                cmd1.Parameters.AddWithValue("_Tkh_N_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_N_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_K_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_K_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_A_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_A_FFB_KHed;
                cmd1.Parameters.AddWithValue("_JM_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JM_FFB_KHed;
                cmd1.Parameters.AddWithValue("_JAv_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JAv_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_Hz_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_Hz_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_FFB_KHed;
                cmd1.Parameters.AddWithValue("_BG_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _BG_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asli_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Asli_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Farei_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Farei_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Dc_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dc_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Dt_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dt_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Dt_C_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dt_C_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Tm_C_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Tm_C_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Conred_FFB_KHed", System.Data.SqlDbType.Bit).Value = _Conred_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
                // The fiscal year again comes from the global when the call runs, as in plain
                // Insert.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Both branches clear cmd1 before returning, so the next call on this instance
                // starts with an empty list whether the statement succeeded or not.
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The same twenty-column update as Update, on cmd1, returning docommand1's result, or
        /// false when an exception is thrown.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set 
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 CoeBranch_TarafHesab=@_CoeBranch_TarafHesab,
                                                 ID_tbl_TarafHesab_Moj=@_ID_tbl_TarafHesab_Moj,
                                                 Pors_Mbg=@_Pors_Mbg,
                                                 rdo1=@_rdo1,
                                                 rdo2=@_rdo2,
                                                 Tkh_N_FFB_KHed=@_Tkh_N_FFB_KHed,
                                                 Tkh_K_FFB_KHed=@_Tkh_K_FFB_KHed,
                                                 Tkh_A_FFB_KHed=@_Tkh_A_FFB_KHed,
                                                 JM_FFB_KHed=@_JM_FFB_KHed,
                                                 JAv_FFB_KHed=@_JAv_FFB_KHed,
                                                 J_Hz_FFB_KHed=@_J_Hz_FFB_KHed,
                                                 J_FFB_KHed=@_J_FFB_KHed,
                                                 BG_FFB_KHed=@_BG_FFB_KHed,
                                                 J_Tedad_Asli_FFB_KHed=@_J_Tedad_Asli_FFB_KHed,
                                                 J_Tedad_Farei_FFB_KHed=@_J_Tedad_Farei_FFB_KHed,
                                                 Dc_FFB_KHed=@_Dc_FFB_KHed,
                                                 Dt_FFB_KHed=@_Dt_FFB_KHed,
                                                 Conred_FFB_KHed=@_Conred_FFB_KHed,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                // Keyed by the ID only, with no fiscal-year filter, exactly as in Update.
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_CoeBranch_TarafHesab", System.Data.SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
                cmd1.Parameters.AddWithValue("_Pors_Mbg", System.Data.SqlDbType.Decimal).Value = _Pors_Mbg;
                cmd1.Parameters.AddWithValue("_rdo1", System.Data.SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", System.Data.SqlDbType.Bit).Value = _rdo2;
                cmd1.Parameters.AddWithValue("_Tkh_N_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_N_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_K_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_K_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_A_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _Tkh_A_FFB_KHed;
                cmd1.Parameters.AddWithValue("_JM_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JM_FFB_KHed;
                cmd1.Parameters.AddWithValue("_JAv_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _JAv_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_Hz_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_Hz_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _J_FFB_KHed;
                cmd1.Parameters.AddWithValue("_BG_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _BG_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asli_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Asli_FFB_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Farei_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _J_Tedad_Farei_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Dc_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dc_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Dt_FFB_KHed", System.Data.SqlDbType.NVarChar).Value = _Dt_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Conred_FFB_KHed", System.Data.SqlDbType.Bit).Value = _Conred_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the same stamp as Update_LastUp, on cmd1. Here a failure to read the user from
        /// GlobalVars.dtPermissionUser, whether an empty table or text that is not an integer, is
        /// caught and returns false instead of throwing.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Renumbers the row through cmd1; returns false both when docommand1 reports failure and
        /// when an exception is thrown.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set N_FFB_KHed=@_N_FFB_KHed where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_N_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _N_FFB_KHed;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets IS_PR through cmd1 for the row keyed by the ID field, leaving every other column as
        /// stored.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set IS_PR=@_IS_PR where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_IS_PR", System.Data.SqlDbType.NVarChar).Value = _IS_PR;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes BG_FFB_KHed alone through cmd1, the counterpart of Update_BG_FFB_KHed.
        /// </summary>
        public bool Update_BG_FFB_KHed_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set BG_FFB_KHed=@_BG_FFB_KHed
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_BG_FFB_KHed", System.Data.SqlDbType.Decimal).Value = _BG_FFB_KHed;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// The cmd1 counterpart of Update_ID_tbl_PA, and the other route for changing ID_tbl_PA
        /// after insert.
        /// </summary>
        public bool Update_ID_tbl_PA_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_PA;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes ID_tbl_S1 alone through cmd1, keyed by the ID field.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets the two Bzy amounts of the row keyed by ID. Despite the name lacking the suffix, it
        /// runs on cmd1 like the _Taransaction methods, and this class has no cmd-based version;
        /// ID_tbl_Bzy itself is not changed.
        /// </summary>
        public bool Update_Porsant_Padash_Bazaryab()
        {
            try
            {
                string str = @"update tbl_FFB_KHed set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", System.Data.SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", System.Data.SqlDbType.Decimal).Value = _Pdsh_Bzy;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes rows by ID through cmd1, in any fiscal year, reporting docommand1's result or
        /// false on an exception.
        /// </summary>
        public bool Delete_ID_tbl_FFB_KHed_Taransaction()
        {
            try
            {
                string str = @"delete tbl_FFB_KHed where ID_tbl_FFB_KHed=@_ID_tbl_FFB_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _ID_tbl_FFB_KHed;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Transactional delete by number. Like Delete_N_FFB_KHed, it removes every row of the
        /// current fiscal year carrying this N_FFB_KHed.
        /// </summary>
        public bool Delete_N_FFB_KHed_Taransaction()
        {
            try
            {
                string str = @"delete tbl_FFB_KHed where N_FFB_KHed=@_N_FFB_KHed and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                // Only the number and the year are bound, and the year is read from the global
                // when the call runs.
                cmd1.Parameters.AddWithValue("_N_FFB_KHed", System.Data.SqlDbType.BigInt).Value = _N_FFB_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (docommand1(str))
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
            catch (System.Exception)
            {
                return false;

            }
        }
        /// <summary>
        /// Reads through dataselect1 on cmd1 without connect or disconnect, so a query can run in
        /// the same sequence as the cmd1 writes. The query text runs as given with no parameters,
        /// and cmd1 is cleared afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
