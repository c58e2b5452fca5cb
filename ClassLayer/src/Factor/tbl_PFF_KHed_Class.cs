/*
 * Maps one row of table tbl_PFF_KHed onto public fields and moves it to and from the database
 * through members inherited from DataLayer.DataAccessLayer. Callers fill the fields and then call
 * one write method, which binds those fields as named parameters and runs a single statement keyed
 * by _ID_tbl_PFF_KHed, or by _N_PFF_KHed together with the current
 * GlobalVars.Global_ID_tbl_SalMaly. The plain methods open their own connection on cmd and close
 * it again. The _Taransaction methods, and Update_Porsant_Padash_Bazaryab, run on cmd1 and neither
 * connect nor disconnect, so that lifecycle stays with the caller. Chek_AllReady_Updated compares
 * a row read earlier with the row now stored, so an edit can be refused when another form has
 * deleted or changed the row in the meantime.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Holds one row's values as public fields, which all write methods read, so a single instance
    /// can be filled once and passed through several calls in a row. It has no constructor logic.
    /// Every field without an initializer starts at the language default: 0 for numbers, false for
    /// bools and null for strings.
    /// </summary>
    public class tbl_PFF_KHed_Class:DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Primary key of the row. Every update and delete except the two Delete_N_PFF_KHed
        /// variants filters on it, so it must be set before those calls. If it is left at 0 and no
        /// row has that key, the statement changes nothing.
        /// </summary>
        public long _ID_tbl_PFF_KHed = 0;
        /// <summary>
        /// Link written by both inserts and by the Convert_To_FF_Khed methods. Update and
        /// Update_Taransaction never change it, so once a row exists only the Convert methods can
        /// set it.
        /// </summary>
        public long _ID_tbl_FF_KHed = 0;
        public string _Type_tbl_F;
        /// <summary>
        /// Row number. The two Delete_N_PFF_KHed variants filter on it, and the Update_Number
        /// methods are the only updates that change it after insert. The general Update leaves it
        /// alone.
        /// </summary>
        public long _N_PFF_KHed;
        public long _ID_tbl_TarafHesab;
        /// <summary>
        /// Sent as NVarChar. A null here reaches the parameter as a null reference, not as DBNull.
        /// </summary>
        public string _CoeBranch_TarafHesab;
        public long _ID_tbl_TarafHesab_Moj;
        public Double _Pors_Mbg = 0;
        public bool _rdo1;
        public bool _rdo2;
        public Double _Tkh_N_PFF_KHed = 0;
        public Double _Tkh_K_PFF_KHed = 0;
        public Double _Tkh_A_PFF_KHed = 0;
        public Double _JM_PFF_KHed;
        public Double _JAv_PFF_KHed;
        public Double _J_Hz_PFF_KHed = 0;
        public Double _J_PFF_KHed = 0;
        public Double _BG_PFF_KHed = 0;
        /// <summary>
        /// This field and the next are whole counts bound as BigInt, while the amount fields around
        /// them are Double values bound as Decimal.
        /// </summary>
        public long _J_Tedad_Asli_PFF_KHed;
        public long _J_Tedad_Farei_PFF_KHed;
        public string _Dc_PFF_KHed;
        public string _Dt_PFF_KHed;
        /// <summary>
        /// Dt_C and Tm_C, together with Type_tbl_F, are written only by the two inserts. Neither
        /// update sets them, so they keep the values they had at insert.
        /// </summary>
        public string _Dt_C_PFF_KHed;
        public string _Tm_C_PFF_KHed;
        public bool _Conred_PFF_KHed;
        /// <summary>
        /// Stored as NVarChar. After insert it is changed only through the Update_IS_Printed_Factor
        /// methods.
        /// </summary>
        public string _IS_PR;
        /// <summary>
        /// These three fields are written only by Insert_Taransaction, plus
        /// Update_Porsant_Padash_Bazaryab for the last two. Insert, Update and Update_Taransaction
        /// leave the matching columns as they are.
        /// </summary>
        public long _ID_tbl_Bzy;
        public Double _Prsnt_Bzy = 0;
        public Double _Pdsh_Bzy = 0;
        public string _Number_Garardad;
        /// <summary>
        /// Both inserts bind GlobalVars.Global_ID_tbl_SalMaly to the ID_tbl_SalMaly column instead
        /// of this field, so a value placed here is not what gets stored.
        /// </summary>
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// Dt_Up and Tm_Up default to empty strings and _ID_tbl_Users_Up defaults to 0. A row
        /// inserted without setting them stores "" and 0. Chek_AllReady_Updated treats a stored ""
        /// or "0" user as a row never updated, and accepts it at once.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Bound only by the inserts. Update_LastUp and Update_LastUp_Taransaction take the user
        /// from GlobalVars.dtPermissionUser and do not read this field.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Inserts a new row on its own connection through cmd and returns nothing, so the caller
        /// gets neither a new key nor a success flag. An error from docommand propagates to the
        /// caller, because this method has no try block.
        /// </summary>
        public void Insert()
        {
            // The connection must be open before the parameters are added and docommand runs.
            // Clearing and disconnecting come last, so cmd holds no leftover parameters for the
            // next method.
            connect();
            // The column list and the values list match one to one, in the same order. When a
            // column is added, it must go into both lists and gain a matching AddWithValue line.
            string _Query = @"insert into tbl_PFF_KHed(ID_tbl_FF_KHed,Type_tbl_F,N_PFF_KHed,
                                                ID_tbl_TarafHesab,
                                                CoeBranch_TarafHesab,
                                                ID_tbl_TarafHesab_Moj,
                                                Pors_Mbg,
                                                rdo1,
                                                rdo2,
                                                Tkh_N_PFF_KHed,
                                                Tkh_K_PFF_KHed,
                                                Tkh_A_PFF_KHed,
                                                JM_PFF_KHed,
                                                JAv_PFF_KHed,
                                                J_Hz_PFF_KHed,
                                                J_PFF_KHed,
                                                BG_PFF_KHed,
                                                J_Tedad_Asli_PFF_KHed,
                                                J_Tedad_Farei_PFF_KHed,
                                                Dc_PFF_KHed,
                                                Dt_PFF_KHed,
                                                Dt_C_PFF_KHed,
                                                Tm_C_PFF_KHed,
                                                Conred_PFF_KHed,
                                                IS_PR, 
                                                Number_Garardad, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_ID_tbl_FF_KHed,@_Type_tbl_F,@_N_PFF_KHed,
                                                @_ID_tbl_TarafHesab,
                                                @_CoeBranch_TarafHesab,
                                                @_ID_tbl_TarafHesab_Moj,
                                                @_Pors_Mbg,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Tkh_N_PFF_KHed,
                                                @_Tkh_K_PFF_KHed,
                                                @_Tkh_A_PFF_KHed,
                                                @_JM_PFF_KHed,
                                                @_JAv_PFF_KHed,
                                                @_J_Hz_PFF_KHed,
                                                @_J_PFF_KHed,
                                                @_BG_PFF_KHed,
                                                @_J_Tedad_Asli_PFF_KHed,
                                                @_J_Tedad_Farei_PFF_KHed,
                                                @_Dc_PFF_KHed,
                                                @_Dt_PFF_KHed,
                                                @_Dt_C_PFF_KHed,
                                                @_Tm_C_PFF_KHed,
                                                @_Conred_PFF_KHed,
                                                @_IS_PR, 
                                                @_Number_Garardad, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // Each parameter name is the placeholder without its '@'. The SqlDbType is passed as
            // AddWithValue's value argument and is then replaced by the assignment to .Value on
            // the same line.
            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_N_PFF_KHed", SqlDbType.BigInt).Value = _N_PFF_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
            cmd.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
            cmd.Parameters.AddWithValue("_Tkh_N_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_N_PFF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_K_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_K_PFF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_A_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_A_PFF_KHed;
            cmd.Parameters.AddWithValue("_JM_PFF_KHed", SqlDbType.Decimal).Value = _JM_PFF_KHed;
            cmd.Parameters.AddWithValue("_JAv_PFF_KHed", SqlDbType.Decimal).Value = _JAv_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_Hz_PFF_KHed", SqlDbType.Decimal).Value = _J_Hz_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_PFF_KHed", SqlDbType.Decimal).Value = _J_PFF_KHed;
            cmd.Parameters.AddWithValue("_BG_PFF_KHed", SqlDbType.Decimal).Value = _BG_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Asli_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Farei_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_PFF_KHed;
            cmd.Parameters.AddWithValue("_Dc_PFF_KHed", SqlDbType.NVarChar).Value = _Dc_PFF_KHed;
            cmd.Parameters.AddWithValue("_Dt_PFF_KHed", SqlDbType.NVarChar).Value = _Dt_PFF_KHed;
            cmd.Parameters.AddWithValue("_Dt_C_PFF_KHed", SqlDbType.NVarChar).Value = _Dt_C_PFF_KHed;
            cmd.Parameters.AddWithValue("_Tm_C_PFF_KHed", SqlDbType.NVarChar).Value = _Tm_C_PFF_KHed;
            cmd.Parameters.AddWithValue("_Conred_PFF_KHed", SqlDbType.Bit).Value = _Conred_PFF_KHed;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            cmd.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;
            // The current GlobalVars.Global_ID_tbl_SalMaly is stored, not _ID_tbl_SalMaly. The row
            // therefore belongs to whatever the global holds at the moment of insert.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(_Query);
            // Parameters are cleared after each statement. Every method on this class adds its own
            // parameters to the same cmd, so duplicate names would otherwise pile up.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Rewrites the editable columns of the row whose key is _ID_tbl_PFF_KHed. It leaves out
        /// Type_tbl_F, N_PFF_KHed, ID_tbl_FF_KHed, Dt_C, Tm_C, IS_PR, the Bzy columns,
        /// ID_tbl_SalMaly, ID_tbl_Users and the Up columns. Each of those keeps its stored value or
        /// has its own method.
        /// </summary>
        public void Update()
        {
            connect();
            // The WHERE clause has no ID_tbl_SalMaly condition. A key that matches nothing updates
            // zero rows, and this method does not report that.
            string _Query = @"update tbl_PFF_KHed set 
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 CoeBranch_TarafHesab=@_CoeBranch_TarafHesab,
                                                 ID_tbl_TarafHesab_Moj=@_ID_tbl_TarafHesab_Moj,
                                                 Pors_Mbg=@_Pors_Mbg,
                                                 rdo1=@_rdo1,
                                                 rdo2=@_rdo2,
                                                 Tkh_N_PFF_KHed=@_Tkh_N_PFF_KHed,
                                                 Tkh_K_PFF_KHed=@_Tkh_K_PFF_KHed,
                                                 Tkh_A_PFF_KHed=@_Tkh_A_PFF_KHed,
                                                 JM_PFF_KHed=@_JM_PFF_KHed,
                                                 JAv_PFF_KHed=@_JAv_PFF_KHed,
                                                 J_Hz_PFF_KHed=@_J_Hz_PFF_KHed,
                                                 J_PFF_KHed=@_J_PFF_KHed,
                                                 BG_PFF_KHed=@_BG_PFF_KHed,
                                                 J_Tedad_Asli_PFF_KHed=@_J_Tedad_Asli_PFF_KHed,
                                                 J_Tedad_Farei_PFF_KHed=@_J_Tedad_Farei_PFF_KHed,
                                                 Dc_PFF_KHed=@_Dc_PFF_KHed,
                                                 Dt_PFF_KHed=@_Dt_PFF_KHed,
                                                 Conred_PFF_KHed=@_Conred_PFF_KHed,
                                                 Number_Garardad=@_Number_Garardad
                                                 where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
            cmd.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
            cmd.Parameters.AddWithValue("_Tkh_N_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_N_PFF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_K_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_K_PFF_KHed;
            cmd.Parameters.AddWithValue("_Tkh_A_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_A_PFF_KHed;
            cmd.Parameters.AddWithValue("_JM_PFF_KHed", SqlDbType.Decimal).Value = _JM_PFF_KHed;
            cmd.Parameters.AddWithValue("_JAv_PFF_KHed", SqlDbType.Decimal).Value = _JAv_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_Hz_PFF_KHed", SqlDbType.Decimal).Value = _J_Hz_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_PFF_KHed", SqlDbType.Decimal).Value = _J_PFF_KHed;
            cmd.Parameters.AddWithValue("_BG_PFF_KHed", SqlDbType.Decimal).Value = _BG_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Asli_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_PFF_KHed;
            cmd.Parameters.AddWithValue("_J_Tedad_Farei_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_PFF_KHed;
            cmd.Parameters.AddWithValue("_Dc_PFF_KHed", SqlDbType.NVarChar).Value = _Dc_PFF_KHed;
            cmd.Parameters.AddWithValue("_Dt_PFF_KHed", SqlDbType.NVarChar).Value = _Dt_PFF_KHed;
            cmd.Parameters.AddWithValue("_Conred_PFF_KHed", SqlDbType.Bit).Value = _Conred_PFF_KHed;
            cmd.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row with the time it was last changed. Callers pass the date and time in
        /// _Dt_Up and _Tm_Up, in the same string form that Chek_AllReady_Updated later compares.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string _Query = @"update tbl_PFF_KHed set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editing user is read from the first row of GlobalVars.dtPermissionUser, not from
            // _ID_tbl_Users_Up. If that table is empty or the value is not an integer, Rows[0] or
            // int.Parse throws. This method does not catch it.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only N_PFF_KHed for the keyed row. The general Update does not touch this
        /// column.
        /// </summary>
        public void Update_Number()
        {
            connect();
            string _Query = @"update tbl_PFF_KHed set N_PFF_KHed=@_N_PFF_KHed where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            cmd.Parameters.AddWithValue("_N_PFF_KHed", SqlDbType.BigInt).Value = _N_PFF_KHed;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stores _ID_tbl_FF_KHed on the keyed row and changes no other column.
        /// </summary>
        public void Convert_To_FF_Khed()
        {
            connect();
            string _Query = @"update tbl_PFF_KHed set ID_tbl_FF_KHed=@_ID_tbl_FF_KHed where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes _IS_PR alone for the keyed row, so the other columns keep their values.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();
            string _Query = @"update tbl_PFF_KHed set IS_PR=@_IS_PR where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes only BG_PFF_KHed, from _BG_PFF_KHed, for the keyed row.
        /// </summary>
        public void Update_BG_PFF_KHed()
        {
            connect();
            string _Query = @"update tbl_PFF_KHed set BG_PFF_KHed=@_BG_PFF_KHed
                                                 where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            cmd.Parameters.AddWithValue("_BG_PFF_KHed", SqlDbType.Decimal).Value = _BG_PFF_KHed;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes at most the one row whose key equals _ID_tbl_PFF_KHed. A key with no match
        /// deletes nothing and raises no error.
        /// </summary>
        public void Delete_ID_tbl_PFF_KHed()
        {
            connect();
            string _Query = @"delete tbl_PFF_KHed where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
            cmd.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row with this number in the current fiscal year. The filter has no type
        /// condition.
        /// </summary>
        public void Delete_N_PFF_KHed()
        {
            connect();
            // If _N_PFF_KHed was never assigned it is 0, and the statement then targets rows
            // numbered 0 under the current global ID_tbl_SalMaly.
            string _Query = @"delete tbl_PFF_KHed where N_PFF_KHed=@_N_PFF_KHed and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_N_PFF_KHed", SqlDbType.BigInt).Value = _N_PFF_KHed;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(_Query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs a caller-built SQL string on its own connection and returns the resulting table.
        /// Parameters that were left on cmd are cleared afterwards, so none carry into the next
        /// command.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Compares dt_Old, the row read when editing began, with the stored row for
        /// ID_tbl_PFF_KHed1. It returns true when the edit may go ahead. It returns false after
        /// showing a message when the row is gone or was changed since. Any exception also shows
        /// its message and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_PFF_KHed1)
        {
            try
            {
                // ShamsiDate provides the two comparison helpers used below for the Dt_Up and
                // Tm_Up strings.
                ShamsiDate Date = new ShamsiDate();
                DataTable dt_Now = new DataTable();
                // The key and GlobalVars.Global_ID_tbl_SalMaly are appended into the SQL text as
                // numbers. A row with the right key but under another ID_tbl_SalMaly counts as
                // missing.
                dt_Now = select("select ID_tbl_PFF_KHed from tbl_PFF_KHed where ID_tbl_PFF_KHed=" + ID_tbl_PFF_KHed1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty result means the row was deleted since dt_Old was read. The method then
                // shows the first message and stops before any Rows[0] access that would throw.
                if ((dt_Now.Rows.Count > 0) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور پیش فروش خدمت توسط فرم دیگری حذف شده است"
                                         , "خطا"
                                         , "تایید"
                                         , "بله"
                                         , "انصراف"
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Exclamation
                                         , MessageBoxDefaultButton.Button1
                                         , MessageBoxOptions.RightAlign);
                    return false;
                }
                // A second query reads the three update-stamp columns. If the row vanishes between
                // the two queries, Rows[0] on the next line throws, and the catch returns false.
                dt_Now = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_PFF_KHed where ID_tbl_PFF_KHed=" + ID_tbl_PFF_KHed1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A stored user of "" (NULL or empty) or "0" means the row has never been stamped
                // by Update_LastUp, so there is nothing to conflict with. This check comes before
                // dt_Old is read, so dt_Old may even be empty in that case. Example: a row
                // inserted with the default _ID_tbl_Users_Up = 0 returns true here.
                if (dt_Now.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_Now.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // From here on, dt_Old must have at least one row with Dt_Up, Tm_Up and
                // ID_tbl_Users_Up columns. Otherwise the lookups throw and the catch shows
                // ex.Message. Values are compared as strings, so "5" and "5" match but "5" and "
                // 5" do not.
                if (dt_Now.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور پیش فروش خدمت توسط فرم دیگری ویرایش شده است"
                                         , "خطا"
                                         , "تایید"
                                         , "بله"
                                         , "انصراف"
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Exclamation
                                         , MessageBoxDefaultButton.Button1
                                         , MessageBoxOptions.RightAlign);
                    return false;
                }
                // Checked only after the user matched, because the same user editing again still
                // counts as a conflict when the date stamp moved. The result of
                // Check_Date_IS_Equal_Or_No decides it. False means the dates differ, and the edit
                // is refused.
                if (Date.Check_Date_IS_Equal_Or_No(dt_Now.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور پیش فروش خدمت توسط فرم دیگری ویرایش شده است"
                                         , "خطا"
                                         , "تایید"
                                         , "بله"
                                         , "انصراف"
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Exclamation
                                         , MessageBoxDefaultButton.Button1
                                         , MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time stamp is checked last. The row passes only when user, date and time all
                // match the snapshot in dt_Old.
                if (Date.Check_Time(dt_Now.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور پیش فروش خدمت توسط فرم دیگری ویرایش شده است"
                                         , "خطا"
                                         , "تایید"
                                         , "بله"
                                         , "انصراف"
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Exclamation
                                         , MessageBoxDefaultButton.Button1
                                         , MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                // The exception text is shown in the same message-box layout as the conflict
                // cases. Callers get only false and cannot tell a failure from a detected change.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message
                                         , "خطا"
                                         , "تایید"
                                         , "بله"
                                         , "انصراف"
                                         , MessageBoxButtons.OK
                                         , MessageBoxIcon.Exclamation
                                         , MessageBoxDefaultButton.Button1
                                         , MessageBoxOptions.RightAlign);
                return false;

            }
        }
        /// <summary>
        /// Inserts through cmd1 with docommand1 and reports the result as a bool. Unlike Insert, it
        /// also writes ID_tbl_Bzy, Prsnt_Bzy and Pdsh_Bzy. It does not connect or disconnect, so
        /// cmd1 must be usable when it is called.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // This list has the three Bzy columns placed before Number_Garardad. Column and
                // value positions must stay aligned with the Insert statement's shared columns and
                // with the AddWithValue calls below.
                string _Query = @"insert into tbl_PFF_KHed(ID_tbl_FF_KHed,Type_tbl_F,N_PFF_KHed,
                                                ID_tbl_TarafHesab,
                                                CoeBranch_TarafHesab,
                                                ID_tbl_TarafHesab_Moj,
                                                Pors_Mbg,
                                                rdo1,
                                                rdo2,
                                                Tkh_N_PFF_KHed,
                                                Tkh_K_PFF_KHed,
                                                Tkh_A_PFF_KHed,
                                                JM_PFF_KHed,
                                                JAv_PFF_KHed,
                                                J_Hz_PFF_KHed,
                                                J_PFF_KHed,
                                                BG_PFF_KHed,
                                                J_Tedad_Asli_PFF_KHed,
                                                J_Tedad_Farei_PFF_KHed,
                                                Dc_PFF_KHed,
                                                Dt_PFF_KHed,
                                                Dt_C_PFF_KHed,
                                                Tm_C_PFF_KHed,
                                                Conred_PFF_KHed,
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
                                                values(@_ID_tbl_FF_KHed,@_Type_tbl_F,@_N_PFF_KHed,
                                                @_ID_tbl_TarafHesab,
                                                @_CoeBranch_TarafHesab,
                                                @_ID_tbl_TarafHesab_Moj,
                                                @_Pors_Mbg,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Tkh_N_PFF_KHed,
                                                @_Tkh_K_PFF_KHed,
                                                @_Tkh_A_PFF_KHed,
                                                @_JM_PFF_KHed,
                                                @_JAv_PFF_KHed,
                                                @_J_Hz_PFF_KHed,
                                                @_J_PFF_KHed,
                                                @_BG_PFF_KHed,
                                                @_J_Tedad_Asli_PFF_KHed,
                                                @_J_Tedad_Farei_PFF_KHed,
                                                @_Dc_PFF_KHed,
                                                @_Dt_PFF_KHed,
                                                @_Dt_C_PFF_KHed,
                                                @_Tm_C_PFF_KHed,
                                                @_Conred_PFF_KHed,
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
                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_N_PFF_KHed", SqlDbType.BigInt).Value = _N_PFF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
                cmd1.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
                cmd1.Parameters.AddWithValue("_Tkh_N_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_N_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_K_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_K_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_A_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_A_PFF_KHed;
                cmd1.Parameters.AddWithValue("_JM_PFF_KHed", SqlDbType.Decimal).Value = _JM_PFF_KHed;
                cmd1.Parameters.AddWithValue("_JAv_PFF_KHed", SqlDbType.Decimal).Value = _JAv_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_Hz_PFF_KHed", SqlDbType.Decimal).Value = _J_Hz_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_PFF_KHed", SqlDbType.Decimal).Value = _J_PFF_KHed;
                cmd1.Parameters.AddWithValue("_BG_PFF_KHed", SqlDbType.Decimal).Value = _BG_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asli_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Farei_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Dc_PFF_KHed", SqlDbType.NVarChar).Value = _Dc_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_PFF_KHed", SqlDbType.NVarChar).Value = _Dt_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_C_PFF_KHed", SqlDbType.NVarChar).Value = _Dt_C_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Tm_C_PFF_KHed", SqlDbType.NVarChar).Value = _Tm_C_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Conred_PFF_KHed", SqlDbType.Bit).Value = _Conred_PFF_KHed;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                // The three Bzy values default to 0 when the caller does not set them, and the row
                // is stored with those zeros.
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                cmd1.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;
                // As in Insert, ID_tbl_SalMaly comes from GlobalVars.Global_ID_tbl_SalMaly rather
                // than the field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // The bool from docommand1 is passed straight through to the caller. Parameters
                // are cleared on both branches so cmd1 is clean for the next call in the same unit
                // of work.
                if (docommand1(_Query) == true)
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
                // Any exception becomes false with no message. The caller must check the return
                // value to decide whether to stop the whole sequence.
                return false;
            }
        }
        /// <summary>
        /// Same column set and key as Update, but run on cmd1 without opening or closing a
        /// connection. It returns docommand1's result, or false on an exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set 
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 CoeBranch_TarafHesab=@_CoeBranch_TarafHesab,
                                                 ID_tbl_TarafHesab_Moj=@_ID_tbl_TarafHesab_Moj,
                                                 Pors_Mbg=@_Pors_Mbg,
                                                 rdo1=@_rdo1,
                                                 rdo2=@_rdo2,
                                                 Tkh_N_PFF_KHed=@_Tkh_N_PFF_KHed,
                                                 Tkh_K_PFF_KHed=@_Tkh_K_PFF_KHed,
                                                 Tkh_A_PFF_KHed=@_Tkh_A_PFF_KHed,
                                                 JM_PFF_KHed=@_JM_PFF_KHed,
                                                 JAv_PFF_KHed=@_JAv_PFF_KHed,
                                                 J_Hz_PFF_KHed=@_J_Hz_PFF_KHed,
                                                 J_PFF_KHed=@_J_PFF_KHed,
                                                 BG_PFF_KHed=@_BG_PFF_KHed,
                                                 J_Tedad_Asli_PFF_KHed=@_J_Tedad_Asli_PFF_KHed,
                                                 J_Tedad_Farei_PFF_KHed=@_J_Tedad_Farei_PFF_KHed,
                                                 Dc_PFF_KHed=@_Dc_PFF_KHed,
                                                 Dt_PFF_KHed=@_Dt_PFF_KHed,
                                                 Conred_PFF_KHed=@_Conred_PFF_KHed,
                                                 Number_Garardad=@_Number_Garardad
                                                 where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_CoeBranch_TarafHesab", SqlDbType.NVarChar).Value = _CoeBranch_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Moj", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Moj;
                cmd1.Parameters.AddWithValue("_Pors_Mbg", SqlDbType.Decimal).Value = _Pors_Mbg;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
                cmd1.Parameters.AddWithValue("_Tkh_N_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_N_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_K_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_K_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Tkh_A_PFF_KHed", SqlDbType.Decimal).Value = _Tkh_A_PFF_KHed;
                cmd1.Parameters.AddWithValue("_JM_PFF_KHed", SqlDbType.Decimal).Value = _JM_PFF_KHed;
                cmd1.Parameters.AddWithValue("_JAv_PFF_KHed", SqlDbType.Decimal).Value = _JAv_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_Hz_PFF_KHed", SqlDbType.Decimal).Value = _J_Hz_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_PFF_KHed", SqlDbType.Decimal).Value = _J_PFF_KHed;
                cmd1.Parameters.AddWithValue("_BG_PFF_KHed", SqlDbType.Decimal).Value = _BG_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asli_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Asli_PFF_KHed;
                cmd1.Parameters.AddWithValue("_J_Tedad_Farei_PFF_KHed", SqlDbType.BigInt).Value = _J_Tedad_Farei_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Dc_PFF_KHed", SqlDbType.NVarChar).Value = _Dc_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_PFF_KHed", SqlDbType.NVarChar).Value = _Dt_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Conred_PFF_KHed", SqlDbType.Bit).Value = _Conred_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Number_Garardad", SqlDbType.NVarChar).Value = _Number_Garardad;
                if (docommand1(_Query) == true)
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
        /// Transactional form of Update_LastUp. The user ID again comes from the first row of
        /// GlobalVars.dtPermissionUser. Here a parse or lookup failure is caught and returned as
        /// false instead of thrown.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // If dtPermissionUser has no row, Rows[0] throws before docommand1 runs, so no
                // stamp is written and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(_Query) == true)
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
        /// Transactional form of Update_Number. It changes only N_PFF_KHed for the keyed row on
        /// cmd1.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set N_PFF_KHed=@_N_PFF_KHed where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_N_PFF_KHed", SqlDbType.BigInt).Value = _N_PFF_KHed;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// Transactional form of Convert_To_FF_Khed. It writes _ID_tbl_FF_KHed to the keyed row
        /// through cmd1 and returns whether docommand1 succeeded.
        /// </summary>
        public bool Convert_To_FF_Khed_Taransaction()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set ID_tbl_FF_KHed=@_ID_tbl_FF_KHed where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_FF_KHed", SqlDbType.BigInt).Value = _ID_tbl_FF_KHed;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// Transactional form of Update_IS_Printed_Factor. It sets only IS_PR on the keyed row.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set IS_PR=@_IS_PR where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// Transactional form of Update_BG_PFF_KHed. It updates the single BG_PFF_KHed amount on
        /// cmd1.
        /// </summary>
        public bool Update_BG_PFF_KHed_Taransaction()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set BG_PFF_KHed=@_BG_PFF_KHed
                                                 where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_BG_PFF_KHed", SqlDbType.Decimal).Value = _BG_PFF_KHed;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// The only method that changes Prsnt_Bzy and Pdsh_Bzy after insert. It runs on cmd1 like
        /// the _Taransaction methods and also returns false on any exception.
        /// </summary>
        public bool Update_Porsant_Padash_Bazaryab()
        {
            try
            {
                string _Query = @"update tbl_PFF_KHed set Prsnt_Bzy=@_Prsnt_Bzy,Pdsh_Bzy=@_Pdsh_Bzy
                                                 where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                cmd1.Parameters.AddWithValue("_Prsnt_Bzy", SqlDbType.Decimal).Value = _Prsnt_Bzy;
                cmd1.Parameters.AddWithValue("_Pdsh_Bzy", SqlDbType.Decimal).Value = _Pdsh_Bzy;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }

        }
        /// <summary>
        /// Transactional delete by key on cmd1. A key with no row still goes through docommand1,
        /// and its return value decides the result.
        /// </summary>
        public bool Delete_ID_tbl_PFF_KHed_Taransaction()
        {
            try
            {
                string _Query = @"delete tbl_PFF_KHed where ID_tbl_PFF_KHed=@_ID_tbl_PFF_KHed";
                cmd1.Parameters.AddWithValue("_ID_tbl_PFF_KHed", SqlDbType.BigInt).Value = _ID_tbl_PFF_KHed;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Transactional delete of every row with this number in the current fiscal year, the same
        /// as Delete_N_PFF_KHed.
        /// </summary>
        public bool Delete_N_PFF_KHed_Taransaction()
        {
            try
            {
                // The filter uses N_PFF_KHed and the current global ID_tbl_SalMaly, so every row
                // sharing that number under that ID_tbl_SalMaly is removed in one statement.
                string _Query = @"delete tbl_PFF_KHed where N_PFF_KHed=@_N_PFF_KHed and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_N_PFF_KHed", SqlDbType.BigInt).Value = _N_PFF_KHed;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (docommand1(_Query) == true)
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
            catch (Exception e)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs a caller-built query through dataselect1 on cmd1, without connecting or
        /// disconnecting. It is meant for reads inside the same unit of work as the _Taransaction
        /// writes. Parameters are cleared afterwards so none reach the next cmd1 statement.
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
