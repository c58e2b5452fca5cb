/*
 * Maps the public fields of one object onto the columns of tbl_FF_KHed and writes them with
 * parameterized insert, update and delete statements. It also offers free-text selects and a check
 * for edits made elsewhere. Most operations come in two forms: one runs on cmd between connect and
 * disconnect, the other runs on cmd1 and reports success as a bool. Update_Porsant_Padash_Bazaryab
 * has only the cmd1 form. Both forms read the fiscal year, and the LastUp pair also read the
 * editor, from GlobalVars rather than from fields. A guarded save runs Chek_AllReady_Updated with
 * the copy loaded earlier, then Update or Update_Taransaction, then the matching LastUp method.
 */
using DataLayer;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Data-access object for the tbl_FF_KHed invoice rows. Callers fill the public fields and then
    /// call one method. Each method without the _Taransaction suffix opens and closes its own
    /// connection through cmd. Each _Taransaction method, and Update_Porsant_Padash_Bazaryab, runs
    /// on cmd1 and never opens, closes, commits or rolls back, so the caller must have the shared
    /// connection and transaction ready and decide what to do with it.
    /// </summary>
    public class tbl_FF_KHed_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of the row. Every update and delete except Delete_N_FF_KHed and its transaction twin
        /// matches on this value alone, so it must be set before those calls.
        /// </summary>
        public long _ID_tbl_FF_KHed;

        /// <summary>
        /// Only the two inserts write this column. No update or delete here sets it or filters on
        /// it, so a row keeps the value it was created with.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// Written by the two inserts and the Update_Number pair. The Delete_N_FF_KHed pair use it
        /// as the match value together with the fiscal year. Update and Update_Taransaction leave
        /// the stored number alone even if this field has changed since the row was loaded.
        /// </summary>
        public long _N_FF_KHed;

        /// <summary>
        /// These three fields are written by both inserts and both full updates, like most fields
        /// below. A full update therefore needs every one of them set again from the loaded row,
        /// not just the changed ones, because each overwrites its column.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public string _CoeBranch_TarafHesab;
        /// <summary>
        /// Kept as its own key beside _ID_tbl_TarafHesab. Nothing in this class compares the two or
        /// requires them to differ.
        /// </summary>
        public long _ID_tbl_TarafHesab_Moj;
        /// <summary>
        /// Numeric fields start at 0 so a caller that skips them still sends 0 rather than an unset
        /// value.
        /// </summary>
        public double _Pors_Mbg = 0;
        /// <summary>
        /// Sent as Bit parameters to the inserts and the full updates. A caller that never sets
        /// them sends false, since a bool field starts false.
        /// </summary>
        public bool _rdo1;
        public bool _rdo2;

        /// <summary>
        /// Each Tkh value goes to a Decimal parameter in the inserts and the full updates. A caller
        /// that sets none of them stores 0 in all three columns.
        /// </summary>
        public double _Tkh_N_FF_KHed = 0;
        public double _Tkh_K_FF_KHed = 0;
        public double _Tkh_A_FF_KHed = 0;

        /// <summary>
        /// Unlike their neighbours these two have no initializer, but as class fields they still
        /// start at 0. Leaving them unset stores 0 the same way.
        /// </summary>
        public double _JM_FF_KHed;
        public double _JAv_FF_KHed;
        public double _J_Hz_FF_KHed = 0;
        public double _J_FF_KHed = 0;
        /// <summary>
        /// Besides the inserts and the full updates, the Update_BG_FF_KHed pair writes this column
        /// on its own. That lets a caller change it without resending the other totals.
        /// </summary>
        public double _BG_FF_KHed = 0;

        /// <summary>
        /// Whole-number counts sent as BigInt. The inserts and the full updates are the only
        /// writers of these two columns.
        /// </summary>
        public long _J_Tedad_Asli_FF_KHed;
        public long _J_Tedad_Farei_FF_KHed;

        /// <summary>
        /// Held and stored as text, not as DateTime, so the stored format is whatever the caller
        /// puts in. No method in this class checks or converts these two values.
        /// </summary>
        public string _Dc_FF_KHed;
        public string _Dt_FF_KHed;

        /// <summary>
        /// Written only by the inserts. Neither full update lists these columns, so after insert
        /// they keep the creation date and time however often the row is edited.
        /// </summary>
        public string _Dt_C_FF_KHed;
        public string _Tm_C_FF_KHed;

        /// <summary>
        /// A Bit column written by the inserts and the full updates. No method here filters on it.
        /// </summary>
        public bool _Conred_FF_KHed;

        /// <summary>
        /// The full updates do not write this column. Only the inserts and the Update_ID_tbl_DA
        /// pair do, so changing it on an existing row needs that pair.
        /// </summary>
        public long _ID_tbl_DA;
        /// <summary>
        /// Unlike _ID_tbl_DA, this one is also in the full updates. Both Update and the
        /// Update_ID_tbl_S1 pair overwrite the column from this field.
        /// </summary>
        public long _ID_tbl_S1;

        /// <summary>
        /// Written by the inserts and the Update_IS_Printed_Factor pair only. The full updates
        /// leave the stored marker as it was.
        /// </summary>
        public string _IS_PR;


        /// <summary>
        /// Stored only by Insert_Taransaction. Insert leaves the column to the table, and no update
        /// here changes it afterwards.
        /// </summary>
        public long _ID_tbl_Bzy;
        /// <summary>
        /// These two reach the table only through Insert_Taransaction and
        /// Update_Porsant_Padash_Bazaryab. Both start at 0, so an insert that skips them stores 0.
        /// </summary>
        public double _Prsnt_Bzy = 0;
        public double _Pdsh_Bzy = 0;
        /// <summary>
        /// Text written by the inserts and the full updates and by no other method.
        /// </summary>
        public string _Number_Garardad;

        /// <summary>
        /// Not read by any insert here. Both inserts take the fiscal year from
        /// GlobalVars.Global_ID_tbl_SalMaly, so setting this field does not change where a row is
        /// filed.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Written only by the inserts as the row's creator. No update here changes it.
        /// </summary>
        public int _ID_tbl_Users;

        /// <summary>
        /// Empty string and 0 stand for "never edited". Chek_AllReady_Updated treats a stored user
        /// of "" or "0" as no conflict and skips the date and time checks.
        /// </summary>
        public string _Dt_Up = "";
        /// <summary>
        /// Read, together with _Dt_Up, by both inserts and both LastUp methods. The full updates
        /// never touch the stamp.
        /// </summary>
        public string _Tm_Up = "";
        /// <summary>
        /// Read only by the two inserts. Setting it before an update call has no effect on what
        /// that update stores.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Inserts a new row on its own connection. This insert has no ID_tbl_Bzy, Prsnt_Bzy or
        /// Pdsh_Bzy columns, so those are left to the table's defaults. Use Insert_Taransaction
        /// when they must be stored.
        /// </summary>
        public void Insert()
        {
            connect();
           
            // Column names and @ names pair up by position, so a new column must go into both
            // lists at the same place. Each @ name also needs a parameter of that name added
            // below. Neither insert returns or stores the new row's key, so _ID_tbl_FF_KHed is not
            // set by inserting.
            string query = @"insert into tbl_FF_KHed(Type_tbl_F,N_FF_KHed,
                                                ID_tbl_TarafHesab,
                                                CoeBranch_TarafHesab,
                                                ID_tbl_TarafHesab_Moj,
                                                Pors_Mbg,
                                                rdo1,
                                                rdo2,
                                                Tkh_N_FF_KHed,
                                                Tkh_K_FF_KHed,
                                                Tkh_A_FF_KHed,
                                                JM_FF_KHed,
                                                JAv_FF_KHed,
                                                J_Hz_FF_KHed,
                                                J_FF_KHed,
                                                BG_FF_KHed,
                                                J_Tedad_Asli_FF_KHed,
                                                J_Tedad_Farei_FF_KHed,
                                                Dc_FF_KHed,
                                                Dt_FF_KHed,
                                                Dt_C_FF_KHed,
                                                Tm_C_FF_KHed,
                                                Conred_FF_KHed,
                                                ID_tbl_DA, 
                                                ID_tbl_S1, 
                                                IS_PR, 
                                                Number_Garardad, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_N_FF_KHed,
                                                @_ID_tbl_TarafHesab,
                                                @_CoeBranch_TarafHesab,
                                                @_ID_tbl_TarafHesab_Moj,
                                                @_Pors_Mbg,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Tkh_N_FF_KHed,
                                                @_Tkh_K_FF_KHed,
                                                @_Tkh_A_FF_KHed,
                                                @_JM_FF_KHed,
                                                @_JAv_FF_KHed,
                                                @_J_Hz_FF_KHed,
                                                @_J_FF_KHed,
                                                @_BG_FF_KHed,
                                                @_J_Tedad_Asli_FF_KHed,
                                                @_J_Tedad_Farei_FF_KHed,
                                                @_Dc_FF_KHed,
                                                @_Dt_FF_KHed,
                                                @_Dt_C_FF_KHed,
                                                @_Tm_C_FF_KHed,
                                                @_Conred_FF_KHed,
                                                @_ID_tbl_DA, 
                                                @_ID_tbl_S1, 
                                                @_IS_PR, 
                                                @_Number_Garardad, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // These parameters go onto cmd, the command shared by every non-transactional method
            // here. Each method clears the list after running so the next one can add its own
            // names without clashing.
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_N_FF_KHed", SqlDbType.BigInt).Value = _N_FF_KHed;

            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
            cmd.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

            cmd.Parameters.AddWithValue("_Tkh_N_FF_KHed", SqlDbType.Decimal).Value = _Tkh_N_FF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_K_FF_KHed", SqlDbType.Decimal).Value = _Tkh_K_FF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_A_FF_KHed", SqlDbType.Decimal).Value = _Tkh_A_FF_KHed;

            cmd.Parameters.AddWithValue("_JM_FF_KHed", SqlDbType.Decimal).Value = _JM_FF_KHed;
            cmd.Parameters.AddWithValue("_JAv_FF_KHed", SqlDbType.Decimal).Value = _JAv_FF_KHed;
            cmd.Parameters.AddWithValue("_J_Hz_FF_KHed", SqlDbType.Decimal).Value = _J_Hz_FF_KHed;
            cmd.Parameters.AddWithValue("_J_FF_KHed", SqlDbType.Decimal).Value = _J_FF_KHed;
            cmd.Parameters.AddWithValue("_BG_FF_KHed", SqlDbType.Decimal).Value = _BG_FF_KHed;

            cmd.Parameters.AddWithValue("_J_Tedad_Asli_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_FF_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Farei_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_FF_KHed;

            cmd.Parameters.AddWithValue("_Dc_FF_KHed", SqlDbType.NVarChar).Value = _Dc_FF_KHed;
            cmd.Parameters.AddWithValue("_Dt_FF_KHed", SqlDbType.NVarChar).Value = _Dt_FF_KHed;

            cmd.Parameters.AddWithValue("_Dt_C_FF_KHed", SqlDbType.NVarChar).Value = _Dt_C_FF_KHed;
            cmd.Parameters.AddWithValue("_Tm_C_FF_KHed", SqlDbType.NVarChar).Value = _Tm_C_FF_KHed;

            cmd.Parameters.AddWithValue("_Conred_FF_KHed", SqlDbType.Bit).Value = _Conred_FF_KHed;

            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

            cmd.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;

            // The current fiscal year is taken from the global rather than _ID_tbl_SalMaly, so the
            // new row always lands in the year the session has open.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Unlike the fiscal year above, the creating user is read from this field. The caller
            // must set it; otherwise the int default of 0 is stored.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            // With the field defaults of "", "" and 0, a new row carries no edit stamp.
            // Chek_AllReady_Updated reads that as never edited, so the first guarded save after
            // insert skips the date and time comparison.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Here the last-editor id comes from the field, unlike Update_LastUp, which reads the
            // logged-in user.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);
            // Clearing the parameters keeps the next method that uses the shared cmd from finding
            // this method's parameters still attached.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the editable columns of one row. Type_tbl_F, N_FF_KHed, the creation date and
        /// time, ID_tbl_DA, IS_PR, the Bzy columns, fiscal year, creator and the Dt_Up, Tm_Up and
        /// ID_tbl_Users_Up stamp are left untouched. The number, the print flag and the edit stamp
        /// each have their own method.
        /// </summary>
        public void Update()
        {
            connect();

            // No fiscal-year condition appears here, unlike Delete_N_FF_KHed and the lookups in
            // Chek_AllReady_Updated. A key from any year is updated, and a key that matches no row
            // changes nothing.
            string query = @"update tbl_FF_KHed set 
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 CoeBranch_TarafHesab=@_CoeBranch_TarafHesab,
                                                 ID_tbl_TarafHesab_Moj=@_ID_tbl_TarafHesab_Moj,
                                                 Pors_Mbg=@_Pors_Mbg,
                                                 rdo1=@_rdo1,
                                                 rdo2=@_rdo2,
                                                 Tkh_N_FF_KHed=@_Tkh_N_FF_KHed,
                                                 Tkh_K_FF_KHed=@_Tkh_K_FF_KHed,
                                                 Tkh_A_FF_KHed=@_Tkh_A_FF_KHed,
                                                 JM_FF_KHed=@_JM_FF_KHed,
                                                 JAv_FF_KHed=@_JAv_FF_KHed,
                                                 J_Hz_FF_KHed=@_J_Hz_FF_KHed,
                                                 J_FF_KHed=@_J_FF_KHed,
                                                 BG_FF_KHed=@_BG_FF_KHed,
                                                 J_Tedad_Asli_FF_KHed=@_J_Tedad_Asli_FF_KHed,
                                                 J_Tedad_Farei_FF_KHed=@_J_Tedad_Farei_FF_KHed,
                                                 Dc_FF_KHed=@_Dc_FF_KHed,
                                                 Dt_FF_KHed=@_Dt_FF_KHed,
                                                 Conred_FF_KHed=@_Conred_FF_KHed,
                                                 ID_tbl_S1=@_ID_tbl_S1,
                                                 Number_Garardad=@_Number_Garardad
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            // This parameter is used only in the WHERE clause. The SET list takes every other
            // parameter added below.
            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;

            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
            cmd.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

            cmd.Parameters.AddWithValue("_Tkh_N_FF_KHed", SqlDbType.Decimal).Value = _Tkh_N_FF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_K_FF_KHed", SqlDbType.Decimal).Value = _Tkh_K_FF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_A_FF_KHed", SqlDbType.Decimal).Value = _Tkh_A_FF_KHed;

            cmd.Parameters.AddWithValue("_JM_FF_KHed", SqlDbType.Decimal).Value = _JM_FF_KHed;
            cmd.Parameters.AddWithValue("_JAv_FF_KHed", SqlDbType.Decimal).Value = _JAv_FF_KHed;
            cmd.Parameters.AddWithValue("_J_Hz_FF_KHed", SqlDbType.Decimal).Value = _J_Hz_FF_KHed;
            cmd.Parameters.AddWithValue("_J_FF_KHed", SqlDbType.Decimal).Value = _J_FF_KHed;
            cmd.Parameters.AddWithValue("_BG_FF_KHed", SqlDbType.Decimal).Value = _BG_FF_KHed;

            cmd.Parameters.AddWithValue("_J_Tedad_Asli_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_FF_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Farei_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_FF_KHed;

            cmd.Parameters.AddWithValue("_Dc_FF_KHed", SqlDbType.NVarChar).Value = _Dc_FF_KHed;
            cmd.Parameters.AddWithValue("_Dt_FF_KHed", SqlDbType.NVarChar).Value = _Dt_FF_KHed;

            cmd.Parameters.AddWithValue("_Conred_FF_KHed", SqlDbType.Bit).Value = _Conred_FF_KHed;

            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            // Every column in the SET list is overwritten from its field. Fields still at their
            // defaults here replace the stored values with 0, false or an unset string.
            cmd.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;


            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Stamps the row with the time of its last edit. Chek_AllReady_Updated compares against
        /// this stamp, so after a save it should be called to let other screens notice the change.
        /// </summary>
        public void Update_LastUp()
        {
            connect();

            // Only the edit stamp is written, so this can follow Update without disturbing the
            // columns Update just wrote. A key with no row changes nothing.
            string query = @"update tbl_FF_KHed set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            // Date and time come from the fields as text, and nothing here fills them with the
            // current time. The caller supplies the stamp that Chek_AllReady_Updated later
            // compares against a loaded copy.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor is the logged-in user, read from row 0 of GlobalVars.dtPermissionUser;
            // _ID_tbl_Users_Up is ignored here. This throws if that table has no rows or the value
            // is not an integer.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            // Update and this method each connect separately, so they are not one unit: if this
            // call fails after Update has succeeded, the new values stay with the old stamp. The
            // _Taransaction forms let both run in one transaction.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the invoice number, matching by key, so renumbering never touches the other
        /// columns.
        /// </summary>
        public void Update_Number()
        {
            connect();

            // Nothing here checks whether another row in the same year already has this number. If
            // two rows end up sharing it, the Delete_N_FF_KHed pair removes both.
            string query = @"update tbl_FF_KHed set N_FF_KHed=@_N_FF_KHed where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            cmd.Parameters.AddWithValue("_N_FF_KHed", SqlDbType.BigInt).Value = _N_FF_KHed;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Stores the print marker held in _IS_PR as text, exactly as given.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();

            // The marker is written without being checked against any set of allowed values.
            string query = @"update tbl_FF_KHed set IS_PR=@_IS_PR where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only BG_FF_KHed for the keyed row, on its own connection, and leaves every other
        /// total as stored. The caller sets _ID_tbl_FF_KHed and _BG_FF_KHed before calling.
        /// </summary>
        public void Update_BG_FF_KHed()
        {
            connect();

            string query = @"update tbl_FF_KHed set BG_FF_KHed=@_BG_FF_KHed
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            cmd.Parameters.AddWithValue("_BG_FF_KHed", SqlDbType.Decimal).Value = _BG_FF_KHed;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Writes only ID_tbl_DA for the keyed row, on its own connection. It needs _ID_tbl_FF_KHed
        /// and _ID_tbl_DA set, and all other columns stay as stored.
        /// </summary>
        public void Update_ID_tbl_DA()
        {
            connect();

            string query = @"update tbl_FF_KHed set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only ID_tbl_S1 for the keyed row, on its own connection. A later Update call
        /// writes the column again from _ID_tbl_S1, so the field should hold the same value if both
        /// run.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();

            string query = @"update tbl_FF_KHed set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes at most the one row with this key.
        /// </summary>
        public void Delete_ID_tbl_FF_KHed()
        {
            connect();

            // No fiscal-year condition applies, so the key alone decides which row goes. Another
            // screen holding this row then gets the deleted message and false from
            // Chek_AllReady_Updated.
            string query = @"delete tbl_FF_KHed where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row whose N_FF_KHed equals _N_FF_KHed in the current fiscal year, with no
        /// filter on Type_tbl_F.
        /// </summary>
        public void Delete_N_FF_KHed()
        {
            connect();

            // Example: with _N_FF_KHed 15 and Global_ID_tbl_SalMaly 3, every row numbered 15 in
            // year 3 is removed whatever its Type_tbl_F. A row numbered 15 in year 2 stays.
            string query = @"delete tbl_FF_KHed where N_FF_KHed=@_N_FF_KHed and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_N_FF_KHed", SqlDbType.BigInt).Value = _N_FF_KHed;
            // The year is read from GlobalVars at call time. Switching the session's year between
            // loading a row and deleting by its number changes which rows match.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the given SQL text as written on a fresh connection and returns the result. Any
        /// parameters still on cmd are cleared afterwards.
        /// </summary>
        public DataTable select(string query)
        {
            // The empty table made here is discarded as soon as dataselect's result is assigned.
            DataTable dt = new DataTable();
            // Each call connects and disconnects by itself, so the two lookups in
            // Chek_AllReady_Updated do not share a connection.
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }



        /// <summary>
        /// Concurrency check before saving. dt_Old is the copy of the row this screen loaded and
        /// must have row 0 with Dt_Up, Tm_Up and ID_tbl_Users_Up. The method returns true only when
        /// the stored row still exists in the current fiscal year and its last-edit stamp matches.
        /// Every false result has already shown the user a message.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_FF_KHed1)
        {
            // Both lookups and every row access sit inside this try. Any exception raised here
            // becomes a shown message and a false result instead of reaching the caller.
            try
            {
                // Created per call and used only for the date and time comparisons at the end.
                ShamsiDate Shamsi = new ShamsiDate();

                DataTable dt = new DataTable();

                // The lookup is limited to the current fiscal year, so a row filed under another
                // year counts as deleted.
                dt = select(@"select ID_tbl_FF_KHed from tbl_FF_KHed where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A count of 0 means the key is absent from the session's year; a row count is
                // never negative.
                if (dt.Rows.Count <= 0)
                {
                    // This deleted-elsewhere text differs from the edited-elsewhere text that the
                    // three mismatch branches below share.
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".فاکتور فروش خدمت توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The row was just found, so row 0 exists here unless it is removed between the
                // two selects. In that case the exception path below reports the error and returns
                // false.
                dt = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_FF_KHed where ID_tbl_FF_KHed=" + ID_tbl_FF_KHed1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // A row that no one has edited since insert cannot clash, so the save goes ahead
                // without comparing dates or times.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                // The checks run cheapest first: the user id, then the date, then the time. The
                // first mismatch stops the check.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Ids are compared as strings. Example: a stored editor 9 against a loaded 7
                    // ends here with false, without looking at the date.
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".فاکتور فروش خدمت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Dates are compared through ShamsiDate rather than as plain strings, so the
                // stored form and the loaded form only need to name the same date.
                if (!Shamsi.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    // A stored Dt_Up that differs from the loaded one ends here even when the same
                    // user made both edits.
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".فاکتور فروش خدمت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reached only when the user id and the date already agree. A false from
                // Check_Time is handled exactly like the two earlier mismatches.
                if (!Shamsi.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".فاکتور فروش خدمت توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Example: stored and loaded copies both hold editor 7 with the same Dt_Up and
                // Tm_Up, so all three checks pass and the caller may save. If only Tm_Up differs,
                // the first two checks pass and the time branch returns false.
                return true;
            }
            catch (Exception ex)
            {
                // Typical causes are a dt_Old with no rows or missing one of the three columns, or
                // an exception raised while selecting. The exception's own text is shown, and the
                // save counts as refused.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }


        /// <summary>
        /// Transactional insert. Unlike Insert, it also writes the three Bzy columns. It returns
        /// false instead of throwing, so the caller must check the result and roll back the shared
        /// transaction itself.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // This has the same layout as Insert, with ID_tbl_Bzy, Prsnt_Bzy and Pdsh_Bzy
                // added after IS_PR in both lists. Keep the two lists aligned by position when
                // editing either.
                string query = @"insert into tbl_FF_KHed(Type_tbl_F,N_FF_KHed,
                                                ID_tbl_TarafHesab,
                                                CoeBranch_TarafHesab,
                                                ID_tbl_TarafHesab_Moj,
                                                Pors_Mbg,
                                                rdo1,
                                                rdo2,
                                                Tkh_N_FF_KHed,
                                                Tkh_K_FF_KHed,
                                                Tkh_A_FF_KHed,
                                                JM_FF_KHed,
                                                JAv_FF_KHed,
                                                J_Hz_FF_KHed,
                                                J_FF_KHed,
                                                BG_FF_KHed,
                                                J_Tedad_Asli_FF_KHed,
                                                J_Tedad_Farei_FF_KHed,
                                                Dc_FF_KHed,
                                                Dt_FF_KHed,
                                                Dt_C_FF_KHed,
                                                Tm_C_FF_KHed,
                                                Conred_FF_KHed,
                                                ID_tbl_DA, 
                                                ID_tbl_S1, 
                                                IS_PR, 
                                                ID_tbl_Bzy,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Number_Garardad, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_Type_tbl_F,@_N_FF_KHed,
                                                @_ID_tbl_TarafHesab,
                                                @_CoeBranch_TarafHesab,
                                                @_ID_tbl_TarafHesab_Moj,
                                                @_Pors_Mbg,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Tkh_N_FF_KHed,
                                                @_Tkh_K_FF_KHed,
                                                @_Tkh_A_FF_KHed,
                                                @_JM_FF_KHed,
                                                @_JAv_FF_KHed,
                                                @_J_Hz_FF_KHed,
                                                @_J_FF_KHed,
                                                @_BG_FF_KHed,
                                                @_J_Tedad_Asli_FF_KHed,
                                                @_J_Tedad_Farei_FF_KHed,
                                                @_Dc_FF_KHed,
                                                @_Dt_FF_KHed,
                                                @_Dt_C_FF_KHed,
                                                @_Tm_C_FF_KHed,
                                                @_Conred_FF_KHed,
                                                @_ID_tbl_DA, 
                                                @_ID_tbl_S1, 
                                                @_IS_PR, 
                                                @_ID_tbl_Bzy,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Number_Garardad, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_N_FF_KHed", SqlDbType.BigInt).Value = _N_FF_KHed;

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
                cmd1.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

                cmd1.Parameters.AddWithValue("_Tkh_N_FF_KHed", SqlDbType.Decimal).Value = _Tkh_N_FF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_K_FF_KHed", SqlDbType.Decimal).Value = _Tkh_K_FF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_A_FF_KHed", SqlDbType.Decimal).Value = _Tkh_A_FF_KHed;

                cmd1.Parameters.AddWithValue("_JM_FF_KHed", SqlDbType.Decimal).Value = _JM_FF_KHed;
                cmd1.Parameters.AddWithValue("_JAv_FF_KHed", SqlDbType.Decimal).Value = _JAv_FF_KHed;
                cmd1.Parameters.AddWithValue("_J_Hz_FF_KHed", SqlDbType.Decimal).Value = _J_Hz_FF_KHed;
                cmd1.Parameters.AddWithValue("_J_FF_KHed", SqlDbType.Decimal).Value = _J_FF_KHed;
                cmd1.Parameters.AddWithValue("_BG_FF_KHed", SqlDbType.Decimal).Value = _BG_FF_KHed;

                cmd1.Parameters.AddWithValue("_J_Tedad_Asli_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_FF_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Farei_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_FF_KHed;

                cmd1.Parameters.AddWithValue("_Dc_FF_KHed", SqlDbType.NVarChar).Value = _Dc_FF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_FF_KHed", SqlDbType.NVarChar).Value = _Dt_FF_KHed;

                cmd1.Parameters.AddWithValue("_Dt_C_FF_KHed", SqlDbType.NVarChar).Value = _Dt_C_FF_KHed;
                cmd1.Parameters.AddWithValue("_Tm_C_FF_KHed", SqlDbType.NVarChar).Value = _Tm_C_FF_KHed;

                cmd1.Parameters.AddWithValue("_Conred_FF_KHed", SqlDbType.Bit).Value = _Conred_FF_KHed;

                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

                // These three parameters exist only in this insert. Insert has no placeholders for
                // them.
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;

                cmd1.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;

                // As in Insert, the fiscal year comes from the global, not from _ID_tbl_SalMaly.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both the success and the failure result so cmd1 can be
                // reused for the next statement in the same transaction.
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // Exceptions are swallowed with no message, unlike in Chek_AllReady_Updated.
                // Nothing tells the user which step failed, so reporting it falls to the caller.
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update. It touches the same column set and leaves the same columns
        /// untouched.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Runs on cmd1 without connecting, so its effect belongs to the caller's
                // transaction and is undone by that transaction's rollback.
                string query = @"update tbl_FF_KHed set 
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 CoeBranch_TarafHesab=@_CoeBranch_TarafHesab,
                                                 ID_tbl_TarafHesab_Moj=@_ID_tbl_TarafHesab_Moj,
                                                 Pors_Mbg=@_Pors_Mbg,
                                                 rdo1=@_rdo1,
                                                 rdo2=@_rdo2,
                                                 Tkh_N_FF_KHed=@_Tkh_N_FF_KHed,
                                                 Tkh_K_FF_KHed=@_Tkh_K_FF_KHed,
                                                 Tkh_A_FF_KHed=@_Tkh_A_FF_KHed,
                                                 JM_FF_KHed=@_JM_FF_KHed,
                                                 JAv_FF_KHed=@_JAv_FF_KHed,
                                                 J_Hz_FF_KHed=@_J_Hz_FF_KHed,
                                                 J_FF_KHed=@_J_FF_KHed,
                                                 BG_FF_KHed=@_BG_FF_KHed,
                                                 J_Tedad_Asli_FF_KHed=@_J_Tedad_Asli_FF_KHed,
                                                 J_Tedad_Farei_FF_KHed=@_J_Tedad_Farei_FF_KHed,
                                                 Dc_FF_KHed=@_Dc_FF_KHed,
                                                 Dt_FF_KHed=@_Dt_FF_KHed,
                                                 Conred_FF_KHed=@_Conred_FF_KHed,
                                                 ID_tbl_S1=@_ID_tbl_S1,
                                                 Number_Garardad=@_Number_Garardad
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;

                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
                cmd1.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;

                cmd1.Parameters.AddWithValue("_Tkh_N_FF_KHed", SqlDbType.Decimal).Value = _Tkh_N_FF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_K_FF_KHed", SqlDbType.Decimal).Value = _Tkh_K_FF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_A_FF_KHed", SqlDbType.Decimal).Value = _Tkh_A_FF_KHed;

                cmd1.Parameters.AddWithValue("_JM_FF_KHed", SqlDbType.Decimal).Value = _JM_FF_KHed;
                cmd1.Parameters.AddWithValue("_JAv_FF_KHed", SqlDbType.Decimal).Value = _JAv_FF_KHed;
                cmd1.Parameters.AddWithValue("_J_Hz_FF_KHed", SqlDbType.Decimal).Value = _J_Hz_FF_KHed;
                cmd1.Parameters.AddWithValue("_J_FF_KHed", SqlDbType.Decimal).Value = _J_FF_KHed;
                cmd1.Parameters.AddWithValue("_BG_FF_KHed", SqlDbType.Decimal).Value = _BG_FF_KHed;

                cmd1.Parameters.AddWithValue("_J_Tedad_Asli_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_FF_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Farei_FF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_FF_KHed;

                cmd1.Parameters.AddWithValue("_Dc_FF_KHed", SqlDbType.NVarChar).Value = _Dc_FF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_FF_KHed", SqlDbType.NVarChar).Value = _Dt_FF_KHed;

                cmd1.Parameters.AddWithValue("_Conred_FF_KHed", SqlDbType.Bit).Value = _Conred_FF_KHed;

                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                cmd1.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;


                // A false from docommand1 and a caught exception both reach the caller as false.
                // The two cannot be told apart from the result.
                if (docommand1(query))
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
        /// Transactional form of Update_LastUp. The editor again comes from row 0 of
        /// GlobalVars.dtPermissionUser, and a missing or non-numeric value ends in false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_FF_KHed set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // If this parse throws, the catch returns false before docommand1 runs, so the
                // stamp statement is never sent.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(query))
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
        /// Transactional renumber of one row by key.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                // As with Update_Number, no other row's number is checked before the change.
                string query = @"update tbl_FF_KHed set N_FF_KHed=@_N_FF_KHed where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_N_FF_KHed", SqlDbType.BigInt).Value = _N_FF_KHed;

                if (docommand1(query))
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
        /// Transactional form of Update_IS_Printed_Factor.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                // The same unchecked text write as Update_IS_Printed_Factor, here on cmd1 so it
                // commits or rolls back with the rest of the caller's work.
                string query = @"update tbl_FF_KHed set IS_PR=@_IS_PR where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

                if (docommand1(query))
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
        /// Transactional form of Update_BG_FF_KHed. It writes only BG_FF_KHed for the keyed row on
        /// cmd1 and reports the outcome as true or false.
        /// </summary>
        public bool Update_BG_FF_KHed_Taransaction()
        {
            try
            {
                string query = @"update tbl_FF_KHed set BG_FF_KHed=@_BG_FF_KHed
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_BG_FF_KHed", SqlDbType.Decimal).Value = _BG_FF_KHed;

                if (docommand1(query))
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
        /// Transactional form of Update_ID_tbl_DA. Inside a transaction it is the only way here to
        /// change ID_tbl_DA on an existing row, since Update_Taransaction leaves that column out.
        /// </summary>
        public bool Update_ID_tbl_DA_Taransaction()
        {
            try
            {
                string query = @"update tbl_FF_KHed set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;

                if (docommand1(query))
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
        /// Transactional form of Update_ID_tbl_S1. Update_Taransaction also writes ID_tbl_S1, so if
        /// both run in one transaction the value written last stays.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = @"update tbl_FF_KHed set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(query))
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
        /// Runs on cmd1 like the _Taransaction methods despite its name, so it needs the caller's
        /// open transaction too. It writes only Prsnt_Bzy and Pdsh_Bzy for one row.
        /// </summary>
        public bool Update_Porsant_Padash_Bazaryab()
        {
            try
            {
                // The only statement here that changes Prsnt_Bzy and Pdsh_Bzy after insert.
                // ID_tbl_Bzy is not among the columns it sets.
                string query = @"update tbl_FF_KHed set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;

                if (docommand1(query))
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
        /// Transactional form of Delete_ID_tbl_FF_KHed. It removes the keyed row inside the
        /// caller's transaction with no fiscal-year filter, unlike Delete_N_FF_KHed_Taransaction.
        /// </summary>
        public bool Delete_ID_tbl_FF_KHed_Taransaction()
        {
            try
            {
                string query = @"delete tbl_FF_KHed where ID_tbl_FF_KHed=@_ID_tbl_FF_KHed";

                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;

                if (docommand1(query))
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
        /// Like Delete_N_FF_KHed, it removes every row with this number across all types in the
        /// current fiscal year, all within the caller's transaction.
        /// </summary>
        public bool Delete_N_FF_KHed_Taransaction()
        {
            try
            {
                // The year comes from GlobalVars at call time, as in Delete_N_FF_KHed, so only
                // rows of the session's open year can match.
                string query = @"delete tbl_FF_KHed where N_FF_KHed=@_N_FF_KHed and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_N_FF_KHed", SqlDbType.BigInt).Value = _N_FF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(query))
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
        /// Reads through cmd1 so that the query sees rows written earlier in the same uncommitted
        /// transaction. The SQL text runs as given.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // The empty table made above is replaced by dataselect1's result. No parameters are
            // added here, so any values the query needs must already be in its text.
            dt = dataselect1(query);
            // Clearing leaves cmd1 with no parameters, so the next statement in the same
            // transaction starts from an empty list.
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
