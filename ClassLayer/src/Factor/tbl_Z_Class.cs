/*
 * Holds one tbl_Z row in public fields and moves it to and from the database with parameterized
 * insert, update and delete statements, plus two select helpers that run caller-built text. A
 * caller sets the fields a statement names, usually including _ID_tbl_Z as the key or _N_Z for the
 * number-based deletes, and then calls the method. Each write method binds those fields as @_
 * parameters, runs the text and empties the shared parameter collection. Every method except
 * Chek_AllReady_Updated has a _Taransaction counterpart with the same SQL, and all of those but
 * select_Taransaction return a bool and catch exceptions. Chek_AllReady_Updated compares the
 * stored Dt_Up, Tm_Up and ID_tbl_Users_Up with a copy the caller loaded earlier, and the
 * Update_LastUp methods write a new set of those three values.
 */
using System;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Data access for rows of tbl_Z. Public fields hold one row's values and every method reads
    /// from them. Non-transaction methods open and close their own connection through cmd. The
    /// *_Taransaction methods use cmd1 instead and never connect or disconnect, so the caller owns
    /// that connection and its transaction.
    /// </summary>
    public class tbl_Z_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// The key in the WHERE of every update and of Delete_ID_tbl_Z. Neither Insert method binds
        /// it, so after an insert this field still holds whatever the caller last put there. If it
        /// was never set it is 0, and a following Update would look for ID_tbl_Z = 0.
        /// </summary>
        public long _ID_tbl_Z;
        /// <summary>
        /// Bound only by the two Insert methods, so once a row exists this class has no statement
        /// that changes its Type_tbl_F.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// A number, not a key. Update_Number rewrites it for one row found by ID, while Delete_N_Z
        /// uses it together with the open fiscal year as a filter that can match several rows.
        /// </summary>
        public long _N_Z;
        /// <summary>
        /// Long reference fields like this one cannot hold null, so an unset reference is stored as
        /// 0 and never as SQL NULL.
        /// </summary>
        public long _ID_tbl_TarafHesab;
        public long _ID_tbl_Bzy;
        /// <summary>
        /// The explicit 0 changes nothing at run time, because C# fields start at 0 anyway, as
        /// _JM_Z and _JAv_Z below show by having no initializer. Any numeric field the caller skips
        /// is written as 0.
        /// </summary>
        public double _Tkh_N_Z = 0;
        public double _Tkh_K_Z = 0;
        public double _Tkh_A_Z = 0;
        public double _JM_Z;
        public double _JAv_Z;
        public double _J_Hz_Z = 0;
        public double _Typ_Haz = 0;
        public double _J_Z=0;
        /// <summary>
        /// Written by Insert, Update and Update_BG_Z. Each sends the field's current value, so
        /// whichever of them runs last decides the stored BG_Z.
        /// </summary>
        public double _BG_Z=0;
        /// <summary>
        /// This field and the next are sent only by Insert, Update and their transaction twins. No
        /// narrower method writes these two columns.
        /// </summary>
        public double _J_Tedad_Asl_Z;
        public double _J_Tedad_Fare_Z;
        /// <summary>
        /// String fields start as null. ADO.NET treats a parameter whose Value is null as not
        /// supplied, so Insert or Update is rejected if any string field it binds was left null.
        /// </summary>
        public string _Dc_Z;
        public double _Pf_Z=0;
        public string _Sh_Sofa;
        /// <summary>
        /// Written by Insert, Update and Update_Porsant_Padash_Bazaryab. The last writes both
        /// columns in one statement, so set both fields before calling it, even when only one of
        /// them changed.
        /// </summary>
        public double _Prsnt_Bzy=0;
        public double _Pdsh_Bzy=0;
        public string _Sh_R_Anb;
        public string _Sh_F_Taraf;
        /// <summary>
        /// Dates and times are kept and bound as text exactly as the caller supplies them. Nothing
        /// in this class parses or checks their format.
        /// </summary>
        public string _Dt_Sar_Z;
        public string _Dt_Z;
        public string _Dt_C_Z;
        public string _Tm_C_Z;
        /// <summary>
        /// Bound as bit, so true is stored as 1 and false as 0.
        /// </summary>
        public bool _Conred_Z;
        public bool _Haz_Shekan;
        /// <summary>
        /// Set at insert, and after that only through Update_ID_tbl_DA or its transaction twin.
        /// </summary>
        public long _ID_tbl_DA;
        /// <summary>
        /// Unlike ID_tbl_DA and ID_tbl_Ers, this column is also in the full Update's SET list. An
        /// Update made with a stale _ID_tbl_S1 therefore overwrites a value set earlier by
        /// Update_ID_tbl_S1.
        /// </summary>
        public long _ID_tbl_S1;
        public long _ID_tbl_Ers;
        /// <summary>
        /// Read by Insert and by Update_IS_Printed_Factor. The full Update does not write this
        /// column.
        /// </summary>
        public string _IS_PR;
        /// <summary>
        /// Insert never reads this field. The fiscal-year column always comes from
        /// GlobalVars.Global_ID_tbl_SalMaly.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Default "" means Insert stores an empty update stamp unless the caller sets one.
        /// Chek_AllReady_Updated treats a row whose update user is empty or 0 as never changed.
        /// </summary>
        public string _Dt_Up = "";
        /// <summary>
        /// Compared by Check_Time in Chek_AllReady_Updated, and only after the user and date checks
        /// have matched.
        /// </summary>
        public string _Tm_Up = "";
        /// <summary>
        /// Read only by the two Insert methods. Update_LastUp and its transaction twin take the
        /// user from the logged-in permission row instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Creating user, bound only by the two Insert methods. If left unset it is stored as 0.
        /// </summary>
        public int _ID_tbl_Users;


        /// <summary>
        /// Inserts a new row from every field, including the update stamp. The table's own ID is
        /// not supplied, so ID_tbl_Z is set by the database, not by this field.
        /// </summary>
        public void Insert()
        {
            // Every plain method here follows the same sequence of connect, bind on cmd, run,
            // clear and disconnect. cmd must hold no parameters from another call when binding
            // starts.
            connect();
            // The column list and the values list are matched by position, with 37 entries each
            // and Type_tbl_F and N_Z sharing the first line. A new column must go into both lists
            // at the same place and get a parameter of the same name below.
            string q = @"insert into tbl_Z(Type_tbl_F,N_Z,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Bzy,
                                                Tkh_N_Z,
                                                Tkh_K_Z,
                                                Tkh_A_Z,
                                                JM_Z,
                                                JAv_Z,
                                                J_Hz_Z,
                                                Typ_Haz,
                                                J_Z,
                                                BG_Z,
                                                J_Tedad_Asl_Z,
                                                J_Tedad_Fare_Z,
                                                Dc_Z,
                                                Pf_Z,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_Sar_Z,
                                                Dt_Z,
                                                Dt_C_Z,
                                                Tm_C_Z,
                                                Conred_Z,
                                                Haz_Shekan,
                                                ID_tbl_DA, 
                                                ID_tbl_S1, 
                                                ID_tbl_Ers, 
                                                IS_PR, 
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                values(@_Type_tbl_F,@_N_Z,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Bzy,
                                                @_Tkh_N_Z,
                                                @_Tkh_K_Z,
                                                @_Tkh_A_Z,
                                                @_JM_Z,
                                                @_JAv_Z,
                                                @_J_Hz_Z,
                                                @_Typ_Haz,
                                                @_J_Z,
                                                @_BG_Z,
                                                @_J_Tedad_Asl_Z,
                                                @_J_Tedad_Fare_Z,
                                                @_Dc_Z,
                                                @_Pf_Z,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_Sar_Z,
                                                @_Dt_Z,
                                                @_Dt_C_Z,
                                                @_Tm_C_Z,
                                                @_Conred_Z,
                                                @_Haz_Shekan,
                                                @_ID_tbl_DA, 
                                                @_ID_tbl_S1, 
                                                @_ID_tbl_Ers, 
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // The second argument to AddWithValue is the value, not the type. Each .Value
            // assignment replaces it, so every parameter's SQL type is inferred from the C#
            // field's type. For example, double fields go as float, not as the named SqlDbType.
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            // Parameters are matched by name, not by order. Names are given without the @ that the
            // SQL text uses, and SqlClient adds it. The binding order also differs from the values
            // list: _Sh_Sofa is bound before _Prsnt_Bzy here but comes after it in the text.
            cmd.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            cmd.Parameters.AddWithValue("_Tkh_N_Z", SqlDbType.Decimal).Value = _Tkh_N_Z;
            cmd.Parameters.AddWithValue("_Tkh_K_Z", SqlDbType.Decimal).Value = _Tkh_K_Z;
            cmd.Parameters.AddWithValue("_Tkh_A_Z", SqlDbType.Decimal).Value = _Tkh_A_Z;
            cmd.Parameters.AddWithValue("_JM_Z", SqlDbType.Decimal).Value = _JM_Z;
            cmd.Parameters.AddWithValue("_JAv_Z", SqlDbType.Decimal).Value = _JAv_Z;
            cmd.Parameters.AddWithValue("_J_Hz_Z", SqlDbType.Decimal).Value = _J_Hz_Z;
            // _Typ_Haz is a double, so this parameter goes as a floating value even though the
            // target reads as an integer code.
            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_Z", SqlDbType.Decimal).Value = _J_Z;
            cmd.Parameters.AddWithValue("_BG_Z", SqlDbType.Decimal).Value = _BG_Z;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_Z", SqlDbType.Decimal).Value = _J_Tedad_Asl_Z;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_Z", SqlDbType.Decimal).Value = _J_Tedad_Fare_Z;
            cmd.Parameters.AddWithValue("_Dc_Z", SqlDbType.NVarChar).Value = _Dc_Z;
            cmd.Parameters.AddWithValue("_Pf_Z", SqlDbType.Decimal).Value = _Pf_Z;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_Z", SqlDbType.NVarChar).Value = _Dt_Sar_Z;
            cmd.Parameters.AddWithValue("_Dt_Z", SqlDbType.NVarChar).Value = _Dt_Z;
            cmd.Parameters.AddWithValue("_Dt_C_Z", SqlDbType.NVarChar).Value = _Dt_C_Z;
            cmd.Parameters.AddWithValue("_Tm_C_Z", SqlDbType.NVarChar).Value = _Tm_C_Z;
            cmd.Parameters.AddWithValue("_Conred_Z", SqlDbType.Bit).Value = _Conred_Z;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            // The three long references are stored as given, 0 included. Nothing here checks that
            // a row with that ID exists elsewhere.
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            // The fiscal year is taken from the global session value, so a row is always filed
            // under the year currently open in the program.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The creating user comes from the field, while the fiscal year just above comes from
            // the session value. The caller fills _ID_tbl_Users before calling, or 0 is stored.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            // Runs the insert. This method returns nothing, so a caller that needs a success flag
            // uses Insert_Taransaction on an open transaction instead.
            docommand(q);
            // cmd is shared by every method of this instance. Clearing here keeps its parameter
            // names from clashing on the next call.
            cmd.Parameters.Clear();
            // Closes what connect opened at the top, so a plain method that finishes normally
            // leaves no connection open between calls.
            disconnect();
        }
        /// <summary>
        /// Rewrites the business columns of one row by ID_tbl_Z. It leaves Type_tbl_F, ID_tbl_DA,
        /// ID_tbl_Ers, IS_PR, the fiscal year, the creating user and the update stamp untouched.
        /// Those change only through their own methods, or through Update_LastUp for the stamp. If
        /// no row has that ID, nothing changes and no error is raised here.
        /// </summary>
        public void Update()
        {
            connect();
            // Unlike Delete_N_Z and Chek_AllReady_Updated, this WHERE has no fiscal-year filter,
            // so the ID alone picks the row. The SET list holds 28 columns, and each needs a
            // parameter of the same name below.
            string q = @"update tbl_Z set N_Z=@_N_Z,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Bzy=@_ID_tbl_Bzy,
                                                 Tkh_N_Z=@_Tkh_N_Z,
                                                 Tkh_K_Z=@_Tkh_K_Z,
                                                 Tkh_A_Z=@_Tkh_A_Z,
                                                 JM_Z=@_JM_Z,
                                                 JAv_Z=@_JAv_Z,
                                                 J_Hz_Z=@_J_Hz_Z,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_Z=@_J_Z,
                                                 BG_Z=@_BG_Z,
                                                 J_Tedad_Asl_Z=@_J_Tedad_Asl_Z,
                                                 J_Tedad_Fare_Z=@_J_Tedad_Fare_Z,
                                                 Dc_Z=@_Dc_Z,
                                                 Pf_Z=@_Pf_Z,
                                                 Prsnt_Bzy=@_Prsnt_Bzy,
                                                 Pdsh_Bzy=@_Pdsh_Bzy,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_Z=@_Dt_Sar_Z,
                                                 Dt_Z=@_Dt_Z,
                                                 Dt_C_Z=@_Dt_C_Z,
                                                 Tm_C_Z=@_Tm_C_Z,
                                                 Conred_Z=@_Conred_Z,
                                                 Haz_Shekan=@_Haz_Shekan,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_Z=@_ID_tbl_Z";

            // The key is bound first even though it comes last in the text. Binding is by name, so
            // this order has no effect: there are 29 parameters in all, one per SET column plus
            // the key.
            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
            cmd.Parameters.AddWithValue("_Tkh_N_Z", SqlDbType.Decimal).Value = _Tkh_N_Z;
            cmd.Parameters.AddWithValue("_Tkh_K_Z", SqlDbType.Decimal).Value = _Tkh_K_Z;
            cmd.Parameters.AddWithValue("_Tkh_A_Z", SqlDbType.Decimal).Value = _Tkh_A_Z;
            cmd.Parameters.AddWithValue("_JM_Z", SqlDbType.Decimal).Value = _JM_Z;
            cmd.Parameters.AddWithValue("_JAv_Z", SqlDbType.Decimal).Value = _JAv_Z;
            cmd.Parameters.AddWithValue("_J_Hz_Z", SqlDbType.Decimal).Value = _J_Hz_Z;
            cmd.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
            cmd.Parameters.AddWithValue("_J_Z", SqlDbType.Decimal).Value = _J_Z;
            cmd.Parameters.AddWithValue("_BG_Z", SqlDbType.Decimal).Value = _BG_Z;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_Z", SqlDbType.Decimal).Value = _J_Tedad_Asl_Z;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_Z", SqlDbType.Decimal).Value = _J_Tedad_Fare_Z;
            cmd.Parameters.AddWithValue("_Dc_Z", SqlDbType.NVarChar).Value = _Dc_Z;
            cmd.Parameters.AddWithValue("_Pf_Z", SqlDbType.Decimal).Value = _Pf_Z;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_Z", SqlDbType.NVarChar).Value = _Dt_Sar_Z;
            cmd.Parameters.AddWithValue("_Dt_Z", SqlDbType.NVarChar).Value = _Dt_Z;
            cmd.Parameters.AddWithValue("_Dt_C_Z", SqlDbType.NVarChar).Value = _Dt_C_Z;
            cmd.Parameters.AddWithValue("_Tm_C_Z", SqlDbType.NVarChar).Value = _Tm_C_Z;
            cmd.Parameters.AddWithValue("_Conred_Z", SqlDbType.Bit).Value = _Conred_Z;
            cmd.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(q);
            // Cleared before disconnect so the next method on this instance binds into an empty
            // collection and no @_ name is added twice.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes the "last changed" stamp that Chek_AllReady_Updated later compares. Call it after
        /// every edit, or other open forms will not see that the row changed.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string q = @"update tbl_Z set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Z=@_ID_tbl_Z";

            // The date and time of the new stamp come from _Dt_Up and _Tm_Up, so the caller sets
            // both before calling. Only the user part is taken from the session.
            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user is always the first row of the logged-in user's permission table, so
            // _ID_tbl_Users_Up is ignored here. Throws if that table is empty or the value is not
            // an integer.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            // For example, if the stamp moves from user 5 to user 7, the next
            // Chek_AllReady_Updated by a form whose dt_Old still holds user 5 fails at the user
            // comparison and returns false.
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only the invoice number. Nothing here checks that the new number is unused.
        /// </summary>
        public void Update_Number()
        {
            connect();
            // Finds the row by ID with no fiscal-year filter. Delete_N_Z finds rows by this number
            // within the open year, so after a renumbering the old number no longer reaches this
            // row.
            string q = @"update tbl_Z set N_Z=@_N_Z where ID_tbl_Z=@_ID_tbl_Z";

            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes BG_Z alone for the row in _ID_tbl_Z. The full Update writes BG_Z too, so an
        /// Update issued later with an older _BG_Z puts the older value back.
        /// </summary>
        public void Update_BG_Z()
        {
            connect();
            string q = @"update tbl_Z set BG_Z=@_BG_Z
                                                 where ID_tbl_Z=@_ID_tbl_Z";

            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_BG_Z", SqlDbType.Decimal).Value = _BG_Z;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes IS_PR alone for the row in _ID_tbl_Z. Whatever string the caller put in _IS_PR is
        /// stored unchanged.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();
            string q = @"update tbl_Z set IS_PR=@_IS_PR where ID_tbl_Z=@_ID_tbl_Z";

            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets Prsnt_Bzy and Pdsh_Bzy in one statement, so for the row in _ID_tbl_Z the two
        /// columns change together.
        /// </summary>
        public void Update_Porsant_Padash_Bazaryab()
        {
            connect();
            string q = @"update tbl_Z set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_Z=@_ID_tbl_Z";


            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
            cmd.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only the ID_tbl_DA link of one row. Setting _ID_tbl_DA to 0 before calling
        /// writes 0, the same value an unset field gives.
        /// </summary>
        public void Update_ID_tbl_DA()
        {
            connect();
            string q = @"update tbl_Z set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_Z=@_ID_tbl_Z";

            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes ID_tbl_S1 alone. It suits the case where the other fields in this instance may
        /// be out of date, since the full Update would rewrite them all.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string q = @"update tbl_Z set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_Z=@_ID_tbl_Z";
            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes ID_tbl_Ers alone by key. After insert, this and its twin are the only methods
        /// that write that column.
        /// </summary>
        public void Update_ID_tbl_Ers()
        {
            connect();
            string q = @"update tbl_Z set ID_tbl_Ers=@_ID_tbl_Ers
                                                 where ID_tbl_Z=@_ID_tbl_Z";
            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes one row by key with no fiscal-year filter. The statement names only tbl_Z, so
        /// nothing here removes rows elsewhere that refer to this ID.
        /// </summary>
        public void Delete_ID_tbl_Z()
        {
            connect();
            string q = @"delete tbl_Z where ID_tbl_Z=@_ID_tbl_Z";

            cmd.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes every row carrying this number in the current fiscal year, with no filter on
        /// type.
        /// </summary>
        public void Delete_N_Z()
        {
            connect();
            // For example, with _N_Z = 12 and year 3 open, every tbl_Z row numbered 12 in year 3
            // goes, whatever its Type_tbl_F, while a row numbered 12 in year 2 stays. _ID_tbl_Z
            // plays no part.
            string q = @"delete tbl_Z where N_Z=@_N_Z and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs caller-built SQL text as is, and the caller is responsible for its content.
        /// Parameters are cleared afterwards even though none are added here.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            // query goes to dataselect as finished text. Any values it needs must already be
            // written into the string, as Chek_AllReady_Updated does with the ID and the fiscal
            // year.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            // A DataTable holds its rows in memory, so the caller can read the result after
            // disconnect has run.
            return dt;
        }

        /// <summary>
        /// Returns true when the row identified by ID_tbl_Z1 is still present in the current fiscal
        /// year and its update stamp matches the one in dt_Old. dt_Old must hold at least one row
        /// with Dt_Up, Tm_Up and ID_tbl_Users_Up. Any failure, including a missing row or column in
        /// dt_Old, shows the exception text and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Z1)
        {
            // Both selects sit inside the try, so any exception from either read ends in a shown
            // message and false rather than reaching the caller.
            try
            {
                // Used only for the date and time comparisons further down.
                ShamsiDate clsShamsiDate = new ShamsiDate();
                // Reassigned by each select. The first result is used only for its row count.
                DataTable dtCheck = new DataTable();

                // The ID is concatenated into the SQL text. The fiscal-year filter makes a row
                // from another year count as deleted.
                dtCheck = select("select ID_tbl_Z from tbl_Z where ID_tbl_Z=" + ID_tbl_Z1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // No row means another form deleted the invoice, so the check stops here before
                // Rows[0] is read below.
                if (dtCheck.Rows.Count <= 0)
                {
                    // Shown when no row with this ID exists in the open fiscal year. The caller
                    // gets the same false as for an edit conflict.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور ضایعات توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Second read of the same row for the stamp. If the row is deleted between the two
                // reads, Rows[0] throws and the catch returns false.
                dtCheck = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Z where ID_tbl_Z=" + ID_tbl_Z1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // An empty or 0 updater means the row was never stamped since insert, so any open
                // copy is accepted. This happens before dt_Old is read at all.
                if (dtCheck.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dtCheck.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // Checks are ordered user, then date, then time. The first mismatch decides, and
                // all three show the same "edited by another form" message.
                if (dtCheck.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Reached when the two updater values differ as text, for example a stored "7"
                    // against a loaded "5". A NULL in dt_Old reads back as DBNull, whose ToString
                    // is "", so it also lands here whenever the stored updater is set.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور ضایعات توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Dates are compared by the ShamsiDate helper rather than as raw strings.
                if (!clsShamsiDate.Check_Date_IS_Equal_Or_No(dtCheck.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    // Reached when the users match but Check_Date_IS_Equal_Or_No returns false for
                    // the stored and loaded Dt_Up. The stored value is passed first.
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور ضایعات توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The time is checked last, with the same argument order as the date. With the
                // same user 5 and the same date, a false from Check_Time for the two Tm_Up values
                // still makes the method return false.
                if (!clsShamsiDate.Check_Time(dtCheck.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور ضایعات توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the row exists in the open year, has a non-empty, nonzero
                // updater, and user, date and time all match the loaded copy.
                return true;
            }
            catch (Exception ex)
            {
                // A caught error and a detected conflict both return false, so the result alone
                // does not tell them apart. Only the message shown differs.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same insert as Insert, but run on cmd1 inside the caller's open transaction. Returns
        /// false instead of showing a message, so the caller must check the result and roll back
        /// itself.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // Same 37 columns in the same order as Insert. A change to one list has to be made
                // in both methods, or plain and transactional inserts fill different columns.
                string q = @"insert into tbl_Z(Type_tbl_F,N_Z,
                                                ID_tbl_TarafHesab,
                                                ID_tbl_Bzy,
                                                Tkh_N_Z,
                                                Tkh_K_Z,
                                                Tkh_A_Z,
                                                JM_Z,
                                                JAv_Z,
                                                J_Hz_Z,
                                                Typ_Haz,
                                                J_Z,
                                                BG_Z,
                                                J_Tedad_Asl_Z,
                                                J_Tedad_Fare_Z,
                                                Dc_Z,
                                                Pf_Z,
                                                Prsnt_Bzy,
                                                Pdsh_Bzy,
                                                Sh_Sofa,
                                                Sh_R_Anb,
                                                Sh_F_Taraf,
                                                Dt_Sar_Z,
                                                Dt_Z,
                                                Dt_C_Z,
                                                Tm_C_Z,
                                                Conred_Z,
                                                Haz_Shekan,
                                                ID_tbl_DA, 
                                                ID_tbl_S1, 
                                                ID_tbl_Ers, 
                                                IS_PR, 
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                values(@_Type_tbl_F,@_N_Z,
                                                @_ID_tbl_TarafHesab,
                                                @_ID_tbl_Bzy,
                                                @_Tkh_N_Z,
                                                @_Tkh_K_Z,
                                                @_Tkh_A_Z,
                                                @_JM_Z,
                                                @_JAv_Z,
                                                @_J_Hz_Z,
                                                @_Typ_Haz,
                                                @_J_Z,
                                                @_BG_Z,
                                                @_J_Tedad_Asl_Z,
                                                @_J_Tedad_Fare_Z,
                                                @_Dc_Z,
                                                @_Pf_Z,
                                                @_Prsnt_Bzy,
                                                @_Pdsh_Bzy,
                                                @_Sh_Sofa,
                                                @_Sh_R_Anb,
                                                @_Sh_F_Taraf,
                                                @_Dt_Sar_Z,
                                                @_Dt_Z,
                                                @_Dt_C_Z,
                                                @_Tm_C_Z,
                                                @_Conred_Z,
                                                @_Haz_Shekan,
                                                @_ID_tbl_DA, 
                                                @_ID_tbl_S1, 
                                                @_ID_tbl_Ers, 
                                                @_IS_PR, 
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                // The same 37 bindings as Insert, on cmd1 instead of cmd, with the fiscal year
                // again taken from the session value.
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Tkh_N_Z", SqlDbType.Decimal).Value = _Tkh_N_Z;
                cmd1.Parameters.AddWithValue("_Tkh_K_Z", SqlDbType.Decimal).Value = _Tkh_K_Z;
                cmd1.Parameters.AddWithValue("_Tkh_A_Z", SqlDbType.Decimal).Value = _Tkh_A_Z;
                cmd1.Parameters.AddWithValue("_JM_Z", SqlDbType.Decimal).Value = _JM_Z;
                cmd1.Parameters.AddWithValue("_JAv_Z", SqlDbType.Decimal).Value = _JAv_Z;
                cmd1.Parameters.AddWithValue("_J_Hz_Z", SqlDbType.Decimal).Value = _J_Hz_Z;
                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_Z", SqlDbType.Decimal).Value = _J_Z;
                cmd1.Parameters.AddWithValue("_BG_Z", SqlDbType.Decimal).Value = _BG_Z;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_Z", SqlDbType.Decimal).Value = _J_Tedad_Asl_Z;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_Z", SqlDbType.Decimal).Value = _J_Tedad_Fare_Z;
                cmd1.Parameters.AddWithValue("_Dc_Z", SqlDbType.NVarChar).Value = _Dc_Z;
                cmd1.Parameters.AddWithValue("_Pf_Z", SqlDbType.Decimal).Value = _Pf_Z;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_Z", SqlDbType.NVarChar).Value = _Dt_Sar_Z;
                cmd1.Parameters.AddWithValue("_Dt_Z", SqlDbType.NVarChar).Value = _Dt_Z;
                cmd1.Parameters.AddWithValue("_Dt_C_Z", SqlDbType.NVarChar).Value = _Dt_C_Z;
                cmd1.Parameters.AddWithValue("_Tm_C_Z", SqlDbType.NVarChar).Value = _Tm_C_Z;
                cmd1.Parameters.AddWithValue("_Conred_Z", SqlDbType.Bit).Value = _Conred_Z;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both the success and the false path so the shared cmd1
                // can run the next statement of the same transaction.
                if (docommand1(q))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception)
            {
                // The exception itself is dropped here, so its message never reaches the caller,
                // who sees only false.
                return false;
            }
        }
        /// <summary>
        /// Transaction twin of Update, with the same column set. Columns outside that set keep
        /// their stored values.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Same 28 SET columns and the same ID-only WHERE as Update. The two statements
                // have to be kept in step.
                string q = @"update tbl_Z set N_Z=@_N_Z,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 ID_tbl_Bzy=@_ID_tbl_Bzy,
                                                 Tkh_N_Z=@_Tkh_N_Z,
                                                 Tkh_K_Z=@_Tkh_K_Z,
                                                 Tkh_A_Z=@_Tkh_A_Z,
                                                 JM_Z=@_JM_Z,
                                                 JAv_Z=@_JAv_Z,
                                                 J_Hz_Z=@_J_Hz_Z,
                                                 Typ_Haz=@_Typ_Haz,
                                                 J_Z=@_J_Z,
                                                 BG_Z=@_BG_Z,
                                                 J_Tedad_Asl_Z=@_J_Tedad_Asl_Z,
                                                 J_Tedad_Fare_Z=@_J_Tedad_Fare_Z,
                                                 Dc_Z=@_Dc_Z,
                                                 Pf_Z=@_Pf_Z,
                                                 Prsnt_Bzy=@_Prsnt_Bzy,
                                                 Pdsh_Bzy=@_Pdsh_Bzy,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_Z=@_Dt_Sar_Z,
                                                 Dt_Z=@_Dt_Z,
                                                 Dt_C_Z=@_Dt_C_Z,
                                                 Tm_C_Z=@_Tm_C_Z,
                                                 Conred_Z=@_Conred_Z,
                                                 Haz_Shekan=@_Haz_Shekan,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_Z=@_ID_tbl_Z";

                // 29 parameters, key first, with the same names as in Update.
                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Tkh_N_Z", SqlDbType.Decimal).Value = _Tkh_N_Z;
                cmd1.Parameters.AddWithValue("_Tkh_K_Z", SqlDbType.Decimal).Value = _Tkh_K_Z;
                cmd1.Parameters.AddWithValue("_Tkh_A_Z", SqlDbType.Decimal).Value = _Tkh_A_Z;
                cmd1.Parameters.AddWithValue("_JM_Z", SqlDbType.Decimal).Value = _JM_Z;
                cmd1.Parameters.AddWithValue("_JAv_Z", SqlDbType.Decimal).Value = _JAv_Z;
                cmd1.Parameters.AddWithValue("_J_Hz_Z", SqlDbType.Decimal).Value = _J_Hz_Z;
                cmd1.Parameters.AddWithValue("_Typ_Haz", SqlDbType.Int).Value = _Typ_Haz;
                cmd1.Parameters.AddWithValue("_J_Z", SqlDbType.Decimal).Value = _J_Z;
                cmd1.Parameters.AddWithValue("_BG_Z", SqlDbType.Decimal).Value = _BG_Z;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_Z", SqlDbType.Decimal).Value = _J_Tedad_Asl_Z;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_Z", SqlDbType.Decimal).Value = _J_Tedad_Fare_Z;
                cmd1.Parameters.AddWithValue("_Dc_Z", SqlDbType.NVarChar).Value = _Dc_Z;
                cmd1.Parameters.AddWithValue("_Pf_Z", SqlDbType.Decimal).Value = _Pf_Z;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_Z", SqlDbType.NVarChar).Value = _Dt_Sar_Z;
                cmd1.Parameters.AddWithValue("_Dt_Z", SqlDbType.NVarChar).Value = _Dt_Z;
                cmd1.Parameters.AddWithValue("_Dt_C_Z", SqlDbType.NVarChar).Value = _Dt_C_Z;
                cmd1.Parameters.AddWithValue("_Tm_C_Z", SqlDbType.NVarChar).Value = _Tm_C_Z;
                cmd1.Parameters.AddWithValue("_Conred_Z", SqlDbType.Bit).Value = _Conred_Z;
                cmd1.Parameters.AddWithValue("_Haz_Shekan", SqlDbType.Bit).Value = _Haz_Shekan;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(q))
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
        /// Transaction twin of Update_LastUp. It takes the user from the permission table, not from
        /// _ID_tbl_Users_Up.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Z=@_ID_tbl_Z";

                // As in Update_LastUp, the date and time come from _Dt_Up and _Tm_Up, so the
                // caller sets them before calling.
                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // An empty permission table or a non-numeric user value makes int.Parse throw, and
                // the catch then returns false without writing the stamp. For example, "7" parses
                // to 7, while "" or "7.5" throws.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(q))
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
        /// Transaction twin of Update_Number. It runs the same statement on cmd1 and returns
        /// docommand1's result, or false on an exception.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set N_Z=@_N_Z where ID_tbl_Z=@_ID_tbl_Z";

                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;

                if (docommand1(q))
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
        /// Transaction twin of Update_BG_Z, writing BG_Z alone for the row in _ID_tbl_Z.
        /// </summary>
        public bool Update_BG_Z_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set BG_Z=@_BG_Z
                                                 where ID_tbl_Z=@_ID_tbl_Z";

                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_BG_Z", SqlDbType.Decimal).Value = _BG_Z;

                if (docommand1(q))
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
        /// Transaction twin of Update_IS_Printed_Factor. The string in _IS_PR is stored unchanged.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set IS_PR=@_IS_PR where ID_tbl_Z=@_ID_tbl_Z";

                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;

                if (docommand1(q))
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
        /// Transaction twin of Update_Porsant_Padash_Bazaryab, with both columns changed by the one
        /// statement.
        /// </summary>
        public bool Update_Porsant_Padash_Bazaryab_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_Z=@_ID_tbl_Z";

                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;

                if (docommand1(q))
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
        /// Transaction twin of Update_ID_tbl_DA, changing only that link for the row in _ID_tbl_Z.
        /// </summary>
        public bool Update_ID_tbl_DA_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_Z=@_ID_tbl_Z";

                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;

                if (docommand1(q))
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
        /// Transaction twin of Update_ID_tbl_S1. A later Update_Taransaction on the same instance
        /// writes ID_tbl_S1 again from the same field.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_Z=@_ID_tbl_Z";
                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(q))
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
        /// Transaction twin of Update_ID_tbl_Ers, changing only that link by key.
        /// </summary>
        public bool Update_ID_tbl_Ers_Taransaction()
        {
            try
            {
                string q = @"update tbl_Z set ID_tbl_Ers=@_ID_tbl_Ers
                                                 where ID_tbl_Z=@_ID_tbl_Z";
                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;

                if (docommand1(q))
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
        /// Transaction twin of Delete_ID_tbl_Z. It deletes by key alone, with no fiscal-year
        /// filter.
        /// </summary>
        public bool Delete_ID_tbl_Z_Taransaction()
        {
            try
            {
                string q = @"delete tbl_Z where ID_tbl_Z=@_ID_tbl_Z";

                cmd1.Parameters.AddWithValue("_ID_tbl_Z", SqlDbType.BigInt).Value = _ID_tbl_Z;

                if (docommand1(q))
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
        /// Transaction twin of Delete_N_Z. It removes every row with this number in the current
        /// fiscal year.
        /// </summary>
        public bool Delete_N_Z_Taransaction()
        {
            try
            {
                // For example, with _N_Z = 12 and year 3 open, every year-3 row numbered 12 is
                // deleted through cmd1, whatever its Type_tbl_F.
                string q = @"delete tbl_Z where N_Z=@_N_Z and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_N_Z", SqlDbType.BigInt).Value = _N_Z;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(q))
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
        /// Reads through cmd1 so the query sees the caller's uncommitted changes in the same
        /// transaction. No exception handling here, so errors reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            // dataselect1 is given the finished text. As with select, any values must already be
            // written into query.
            dt = dataselect1(query);
            // Any parameters a caller bound on cmd1 before this call are removed here as well.
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
