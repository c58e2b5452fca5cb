/*
 * Keeps one invoice row of tbl_BB in the public fields and moves it to and from the database. The
 * caller fills the fields and then calls an insert, update or delete method, which binds the
 * fields it needs as named parameters and runs one SQL statement. Wherever a fiscal year is
 * involved, it comes from GlobalVars.Global_ID_tbl_SalMaly and not from the object. Concurrent
 * edits are handled through a last-update stamp made of date, time and updating user. The LastUp
 * methods write the stamp, and Chek_AllReady_Updated reads it back and compares it with the copy a
 * form loaded earlier. This lets a form refuse to save over an invoice that another form has
 * changed or deleted since it was opened.
 */
using System;
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Data access for the tbl_BB table. Public fields hold one invoice row. Methods without the
    /// _Taransaction suffix open and close their own connection through cmd. The _Taransaction
    /// methods use cmd1 and docommand1 and never connect or disconnect, so the caller must already
    /// have the shared connection and transaction open and must commit or roll it back.
    /// </summary>
    public class tbl_BB_Class : DataAccessLayer
    {
        /// <summary>
        /// Key for every per-ID update and delete below. Insert neither reads nor assigns it, so
        /// after an insert the field still holds whatever value it had before. The caller must set
        /// it before any method that filters on ID_tbl_BB, or that method will act on that earlier
        /// row.
        /// </summary>
        public long _ID_tbl_BB;
        /// <summary>
        /// Only Insert and Insert_Taransaction write this column. Neither Update method includes
        /// Type_tbl_F in its SET list, so changing this field after the row exists has no effect on
        /// the database.
        /// </summary>
        public string _Type_tbl_F;
        /// <summary>
        /// This explicit 0 and the others below match the C# default. Fields with no initializer
        /// also start at 0 for numbers, false for bools and null for strings, and those values are
        /// what gets bound if the caller never assigns them.
        /// </summary>
        public long _ID_tbl_F_Kh = 0;
        public string _Type_Bargasht_Kharid;
        /// <summary>
        /// Invoice number, separate from the ID key. Delete_N_BB and its transaction twin delete by
        /// this number together with the global fiscal year. If two rows share a number in the same
        /// year, both go in one call.
        /// </summary>
        public long _N_BB;
        public long _ID_tbl_TarafHesab;
        public double _Tkh_N_BB = 0;
        public double _Tkh_K_BB = 0;
        public double _Tkh_A_BB = 0;
        public double _JM_BB;
        public double _JAv_BB;
        public double _J_Hz_BB = 0;
        public double _J_F_BB = 0;
        /// <summary>
        /// Both Update methods write this column along with everything else. Update_BAG_BB and its
        /// twin write it alone, so a caller that only needs to change this amount can set just this
        /// field and _ID_tbl_BB.
        /// </summary>
        public double _BAG_BB = 0;
        public double _J_Tedad_Asl_BB;
        public double _J_Tedad_Fare_BB;
        public string _Dsc_BB;
        public string _Sh_Sofa;
        public string _Sh_R_Anb;
        public string _Sh_F_Taraf;
        /// <summary>
        /// Both Update methods rewrite Dte_BB. The creation date and time in the next two fields
        /// are bound only at insert and are never changed afterwards by any method here.
        /// </summary>
        public string _Dte_BB;
        public string _Dte_C_BB;
        public string _Tme_C_BB;
        public bool _Conroed_BB;
        /// <summary>
        /// ID_tbl_DA, ID_tbl_G1 and ID_tbl_Ers can be changed after insert only through their
        /// dedicated methods. ID_tbl_S1 is also in the Update SET list, so both routes can write it
        /// (see Update_ID_tbl_S1 for the order this needs).
        /// </summary>
        public long _ID_tbl_DA;
        public long _ID_tbl_G1;
        public long _ID_tbl_S1;
        public long _ID_tbl_Ers;
        /// <summary>
        /// Bound by Insert. After that, only Update_IS_Printed_Factor and its transaction twin
        /// change it, since neither Update method lists IS_PR.
        /// </summary>
        public string _IS_PR;
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Creator of the row. Insert binds it from this field, and no update method here ever
        /// rewrites it.
        /// </summary>
        public int _ID_tbl_Users;
        /// <summary>
        /// With these three defaults, an insert stores an empty stamp date, an empty time and
        /// updater 0. Chek_AllReady_Updated treats updater 0 as never stamped, so the first save
        /// after such an insert is let through without any comparison.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Only Insert and Insert_Taransaction read this field. The stamp-writing methods take the
        /// updater from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;


        /// <summary>
        /// Binds every public field that appears in the column list and runs one insert on its own
        /// connection. The new row's ID is not read back. Callers that need it must query for it
        /// and put it into _ID_tbl_BB themselves before using any per-ID method.
        /// </summary>
        public void Insert()
        {
            connect();
            // The column list and the values list pair up by position. Adding a column means
            // adding it at the same place in both lists and binding a parameter whose name matches
            // the new placeholder without its @ sign.
            string q = @"insert into tbl_BB(ID_tbl_F_Kh,Type_tbl_F,Type_Bargasht_Kharid,N_BB,
                                                           ID_tbl_TarafHesab,
                                                           Tkh_N_BB,
                                                           Tkh_K_BB,
                                                           Tkh_A_BB,
                                                           JM_BB,
                                                           JAv_BB,
                                                           J_Hz_BB,
                                                           J_F_BB,
                                                           BAG_BB,
                                                           J_Tedad_Asl_BB,
                                                           J_Tedad_Fare_BB,
                                                           Dsc_BB,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Dte_BB,
                                                           Dte_C_BB,
                                                           Tme_C_BB,
                                                           Conroed_BB,
                                                           ID_tbl_DA, 
                                                           ID_tbl_G1, 
                                                           ID_tbl_S1, 
                                                           ID_tbl_Ers, 
                                                           IS_PR, 
                                                           ID_tbl_SalMaly, 
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_ID_tbl_F_Kh,@_Type_tbl_F,@_Type_Bargasht_Kharid,@_N_BB,
                                                           @_ID_tbl_TarafHesab,
                                                           @_Tkh_N_BB,
                                                           @_Tkh_K_BB,
                                                           @_Tkh_A_BB,
                                                           @_JM_BB,
                                                           @_JAv_BB,
                                                           @_J_Hz_BB,
                                                           @_J_F_BB,
                                                           @_BAG_BB,
                                                           @_J_Tedad_Asl_BB,
                                                           @_J_Tedad_Fare_BB,
                                                           @_Dsc_BB,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Dte_BB,
                                                           @_Dte_C_BB,
                                                           @_Tme_C_BB,
                                                           @_Conroed_BB,
                                                           @_ID_tbl_DA, 
                                                           @_ID_tbl_G1, 
                                                           @_ID_tbl_S1, 
                                                           @_ID_tbl_Ers, 
                                                           @_IS_PR, 
                                                           @_ID_tbl_SalMaly, 
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // AddWithValue receives the SqlDbType as its value, and .Value then overwrites it. The
            // SQL parameter type is therefore inferred from each field's CLR type, so the double
            // fields go out as float, not decimal.
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_Type_Bargasht_Kharid", SqlDbType.NVarChar).Value = _Type_Bargasht_Kharid;
            cmd.Parameters.AddWithValue("_N_BB", SqlDbType.BigInt).Value = _N_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            // These amounts are doubles, so a value such as 0.1 is already a binary approximation
            // before it is bound. Totals built from many such values can differ in the last digits
            // from exact decimal arithmetic.
            cmd.Parameters.AddWithValue("_Tkh_N_BB", SqlDbType.Decimal).Value = _Tkh_N_BB;
            cmd.Parameters.AddWithValue("_Tkh_K_BB", SqlDbType.Decimal).Value = _Tkh_K_BB;
            cmd.Parameters.AddWithValue("_Tkh_A_BB", SqlDbType.Decimal).Value = _Tkh_A_BB;
            cmd.Parameters.AddWithValue("_JM_BB", SqlDbType.Decimal).Value = _JM_BB;
            cmd.Parameters.AddWithValue("_JAv_BB", SqlDbType.Decimal).Value = _JAv_BB;
            cmd.Parameters.AddWithValue("_J_Hz_BB", SqlDbType.Decimal).Value = _J_Hz_BB;
            cmd.Parameters.AddWithValue("_J_F_BB", SqlDbType.Decimal).Value = _J_F_BB;
            cmd.Parameters.AddWithValue("_BAG_BB", SqlDbType.Decimal).Value = _BAG_BB;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_BB", SqlDbType.Decimal).Value = _J_Tedad_Asl_BB;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_BB", SqlDbType.Decimal).Value = _J_Tedad_Fare_BB;
            // A string field the caller never assigned, such as _Dsc_BB, is still null when it is
            // bound, not an empty string. Only _Dt_Up and _Tm_Up have an empty-string default.
            cmd.Parameters.AddWithValue("_Dsc_BB", SqlDbType.NVarChar).Value = _Dsc_BB;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dte_BB", SqlDbType.NVarChar).Value = _Dte_BB;
            cmd.Parameters.AddWithValue("_Dte_C_BB", SqlDbType.NVarChar).Value = _Dte_C_BB;
            cmd.Parameters.AddWithValue("_Tme_C_BB", SqlDbType.NVarChar).Value = _Tme_C_BB;
            cmd.Parameters.AddWithValue("_Conroed_BB", SqlDbType.Bit).Value = _Conroed_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
            // IS_PR is inserted exactly as the field holds it. No default is supplied, so an unset
            // field is bound as null.
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            // ID_tbl_SalMaly is always taken from the global fiscal year, never from the
            // _ID_tbl_SalMaly field.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The creator is always the field value, never read from the permission table. The
            // caller therefore decides who is recorded as creator.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Here the updater does come from the field. If the caller fills all three stamp
            // fields with non-default values, the new row already looks stamped, and
            // Chek_AllReady_Updated will compare against it from the first save.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(q);
            // The parameters are cleared only after a successful docommand. If it throws, they
            // stay on cmd and the next call on this object adds duplicate names.
            cmd.Parameters.Clear();
            // Each call opens and closes its own connection, so a series of Insert and Update
            // calls does not form one unit. If a later call fails, earlier ones stay committed;
            // all-or-nothing work needs the _Taransaction methods.
            disconnect();
        }// finish function
        /// <summary>
        /// Every column in the SET list is overwritten from the fields. A field the caller did not
        /// load keeps its default, such as 0, null or false, and replaces the stored value. Load or
        /// set all of them before calling.
        /// </summary>
        public void Update()
        {
            connect();
            // Type_tbl_F, N_BB, the creation date and time, ID_tbl_DA, ID_tbl_G1, ID_tbl_Ers,
            // IS_PR, the fiscal year, the creator and the update stamp are not changed here. They
            // have their own Update_ methods.
            string q = @"update tbl_BB set 
                                                 ID_tbl_F_Kh=@_ID_tbl_F_Kh,
                                                 Type_Bargasht_Kharid=@_Type_Bargasht_Kharid,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 Tkh_N_BB=@_Tkh_N_BB,
                                                 Tkh_K_BB=@_Tkh_K_BB,
                                                 Tkh_A_BB=@_Tkh_A_BB,
                                                 JM_BB=@_JM_BB,
                                                 JAv_BB=@_JAv_BB,
                                                 J_Hz_BB=@_J_Hz_BB,
                                                 J_F_BB=@_J_F_BB,
                                                 BAG_BB=@_BAG_BB,
                                                 J_Tedad_Asl_BB=@_J_Tedad_Asl_BB,
                                                 J_Tedad_Fare_BB=@_J_Tedad_Fare_BB,
                                                 Dsc_BB=@_Dsc_BB,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dte_BB=@_Dte_BB,
                                                 Conroed_BB=@_Conroed_BB,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_BB=@_ID_tbl_BB";

            // Unlike Update_LastUp, the WHERE clause matches on ID alone, with no fiscal-year
            // filter.
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_Type_Bargasht_Kharid", SqlDbType.NVarChar).Value = _Type_Bargasht_Kharid;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Tkh_N_BB", SqlDbType.Decimal).Value = _Tkh_N_BB;
            cmd.Parameters.AddWithValue("_Tkh_K_BB", SqlDbType.Decimal).Value = _Tkh_K_BB;
            cmd.Parameters.AddWithValue("_Tkh_A_BB", SqlDbType.Decimal).Value = _Tkh_A_BB;
            cmd.Parameters.AddWithValue("_JM_BB", SqlDbType.Decimal).Value = _JM_BB;
            cmd.Parameters.AddWithValue("_JAv_BB", SqlDbType.Decimal).Value = _JAv_BB;
            cmd.Parameters.AddWithValue("_J_Hz_BB", SqlDbType.Decimal).Value = _J_Hz_BB;
            cmd.Parameters.AddWithValue("_J_F_BB", SqlDbType.Decimal).Value = _J_F_BB;
            cmd.Parameters.AddWithValue("_BAG_BB", SqlDbType.Decimal).Value = _BAG_BB;
            cmd.Parameters.AddWithValue("_J_Tedad_Asl_BB", SqlDbType.Decimal).Value = _J_Tedad_Asl_BB;
            cmd.Parameters.AddWithValue("_J_Tedad_Fare_BB", SqlDbType.Decimal).Value = _J_Tedad_Fare_BB;
            cmd.Parameters.AddWithValue("_Dsc_BB", SqlDbType.NVarChar).Value = _Dsc_BB;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dte_BB", SqlDbType.NVarChar).Value = _Dte_BB;
            cmd.Parameters.AddWithValue("_Conroed_BB", SqlDbType.Bit).Value = _Conroed_BB;
            // ID_tbl_S1 is the only link column in this statement. ID_tbl_DA, ID_tbl_G1 and
            // ID_tbl_Ers keep their stored values whatever the fields hold.
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Writes the last-update stamp that Chek_AllReady_Updated compares against. Call it after
        /// every edit, or other open forms will not notice the change.
        /// </summary>
        public void Update_LastUp()
        {
            // Only the three stamp columns change here. The invoice data itself is written
            // separately by Update or Insert, so a full save is two calls, each with its own
            // connection.
            connect();
            // The stamp is only written for the current fiscal year's row. This keeps it in step
            // with the year filter in Chek_AllReady_Updated.
            string q = @"update tbl_BB set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_BB=@_ID_tbl_BB AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            // Date and time are taken straight from the fields, so the caller must fill them with
            // the moment of the edit first. Left at their empty defaults, they are written as
            // empty strings while the updater is still set.
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The updater always comes from the first row of the logged-in user's permission
            // table, never from _ID_tbl_Users_Up. If that table is empty, this throws before any
            // SQL is run.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Renumbers one invoice by ID. N_BB is not checked for duplicates here.
        /// </summary>
        public void Update_Number()
        {
            connect();
            // No fiscal-year filter, so the ID alone picks the row even when it belongs to another
            // year. The stamp is not touched, so Chek_AllReady_Updated does not see a renumbering.
            string q = @"update tbl_BB set N_BB=@_N_BB where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_N_BB", SqlDbType.BigInt).Value = _N_BB;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Changes only IS_PR. The update stamp is left as it was, so other open forms running
        /// Chek_AllReady_Updated will not treat this change as an edit.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            connect();
            string q = @"update tbl_BB set IS_PR=@_IS_PR where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Writes one amount column by ID, with no fiscal-year filter. Only _ID_tbl_BB and _BAG_BB
        /// are read from the object, and the stamp is not rewritten.
        /// </summary>
        public void Update_BAG_BB()
        {
            connect();
            string q = @"update tbl_BB set BAG_BB=@_BAG_BB
                                                 where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_BAG_BB", SqlDbType.Decimal).Value = _BAG_BB;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Only _ID_tbl_BB and _ID_tbl_DA are read from the object, so the other fields need not be
        /// loaded. The statement runs even when _ID_tbl_DA is 0, since no value is rejected here.
        /// </summary>
        public void Update_ID_tbl_DA()
        {
            connect();
            string q = @"update tbl_BB set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// ID_tbl_S1 is also written by Update. If Update runs after this method on an object whose
        /// _ID_tbl_S1 still holds the older value, that older value is written back. Keep the field
        /// in step, or call this method last.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string q = @"update tbl_BB set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Reads only _ID_tbl_BB and _ID_tbl_G1 and matches the row by ID alone, whatever its
        /// fiscal year.
        /// </summary>
        public void Update_ID_tbl_G1()
        {
            connect();
            string q = @"update tbl_BB set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Matches by ID only. An ID that matches no row updates nothing, and this method has no
        /// return value to signal that.
        /// </summary>
        public void Update_ID_tbl_Ers()
        {
            connect();
            string q = @"update tbl_BB set ID_tbl_Ers=@_ID_tbl_Ers
                                                 where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Removes exactly the row with this ID, whatever its fiscal year. This differs from
        /// Delete_N_BB, which matches by number within the current year and can remove several
        /// rows.
        /// </summary>
        public void Delete_ID_tbl_BB()
        {
            connect();
            string q = @"delete tbl_BB where ID_tbl_BB=@_ID_tbl_BB";
            cmd.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function
        /// <summary>
        /// Deletes every row with this number in the current fiscal year, not one invoice by ID.
        /// </summary>
        public void Delete_N_BB()
        {
            connect();
            // Example: with global year 3 and _N_BB 15, every row where N_BB is 15 and
            // ID_tbl_SalMaly is 3 is removed, while a row numbered 15 in year 2 stays.
            string q = @"delete tbl_BB where N_BB=@_N_BB AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_N_BB", SqlDbType.BigInt).Value = _N_BB;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }// finish function

        /// <summary>
        /// The query text is run as given. The Clear only empties parameters that the caller may
        /// have left on cmd.
        /// </summary>
        public DataTable select(string query)
        {
            // The empty table created here is replaced by whatever dataselect returns, so it only
            // matters if that call is changed.
            DataTable dt = new DataTable();
            connect();
            // The query must be complete SQL with any values already written into the text,
            // because this method binds no parameters of its own.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        } //finish function
        /// <summary>
        /// Concurrency check run before saving an invoice held open on a form. dt_Old is the row as
        /// the form last read it and must hold Dt_Up, Tm_Up and ID_tbl_Users_Up in its first row.
        /// Returns true only when the invoice still exists in the current fiscal year and its
        /// last-update stamp matches. Every false return has already shown the user a message.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_BB1)
        {
            
            // All the work is inside the try, so a missing row, a missing column or a failed query
            // anywhere below becomes a message and a false return rather than an exception for the
            // caller.
            try
            {
                // ShamsiDate provides the date and time comparisons used for the last two parts of
                // the stamp.
                ShamsiDate shMDate = new ShamsiDate();
                // dt first holds the existence check and is then overwritten by the stamp query.
                // In the stamp query, a NULL updater reads as DBNull, whose ToString is the empty
                // string. A never-stamped row therefore passes whether it holds NULL or 0.
                DataTable dt = new DataTable();

                // The IDs are built into the SQL text. Both are numeric, so the text holds only
                // digits.
                dt = select("select ID_tbl_BB from tbl_BB where ID_tbl_BB=" + ID_tbl_BB1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row in the current fiscal year means another form deleted the invoice, so the
                // save stops here.
                if (dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, @".فاکتور برگشت از خرید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The stamp is read in a second query. If the row is deleted between the two
                // queries, Rows[0] throws and the catch below returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_BB where ID_tbl_BB=" + ID_tbl_BB1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A blank or zero updater means the invoice has never been stamped, so there is
                // nothing to compare against and the save goes ahead.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The updater is compared first, then the date, then the time. Any one differing
                // counts as an edit by another form.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Example: the form read the invoice while it was still unstamped, so dt_Old
                    // holds updater 0. Another form then saved and stamped user 7. The stored 7
                    // differs from the loaded 0, so this message is shown and the save is refused.
                    MsgBox.ShowMessage(0, @".فاکتور برگشت از خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Dates are compared through ShamsiDate rather than as plain strings, so two
                // differently formatted texts can still count as equal.
                if (!shMDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    // Same user, different date. If user 5 edited the invoice from another form on
                    // a later day, the updater still matches the loaded 5, and this date
                    // comparison is what catches the edit.
                    MsgBox.ShowMessage(0, @".فاکتور برگشت از خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reached only when updater and date both match. An edit by the same user on the
                // same day is caught here only if Check_Time reports the two times as different.
                // The same message text is used for all three mismatches, so the user cannot tell
                // which part differed.
                if (!shMDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, @".فاکتور برگشت از خرید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Updater, date and time all matched the copy in dt_Old, so no stamp change has
                // been seen since the form read the invoice and the caller may save.
                return true;
            }
            catch (Exception ex)
            {
                // Also reached when dt_Old has no rows or lacks one of the three stamp columns,
                // because the Rows[0] lookups above then throw. The raw exception text is shown
                // and the save is refused.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        } // finish function


        /// <summary>
        /// Returns false instead of throwing, so the caller can roll back the shared transaction.
        /// It does not roll back itself.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // Binding and docommand1 both run inside the try, so any exception from either one
            // becomes a false return. Nothing is shown to the user.
            try
            {
                // Same column and value lists as Insert. A column added to one of the two methods
                // has to be added to the other, or rows saved in a transaction and rows saved
                // directly will differ.
                string q = @"insert into tbl_BB(ID_tbl_F_Kh,Type_tbl_F,Type_Bargasht_Kharid,N_BB,
                                                           ID_tbl_TarafHesab,
                                                           Tkh_N_BB,
                                                           Tkh_K_BB,
                                                           Tkh_A_BB,
                                                           JM_BB,
                                                           JAv_BB,
                                                           J_Hz_BB,
                                                           J_F_BB,
                                                           BAG_BB,
                                                           J_Tedad_Asl_BB,
                                                           J_Tedad_Fare_BB,
                                                           Dsc_BB,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Dte_BB,
                                                           Dte_C_BB,
                                                           Tme_C_BB,
                                                           Conroed_BB,
                                                           ID_tbl_DA, 
                                                           ID_tbl_G1, 
                                                           ID_tbl_S1, 
                                                           ID_tbl_Ers, 
                                                           IS_PR, 
                                                           ID_tbl_SalMaly, 
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_ID_tbl_F_Kh,@_Type_tbl_F,@_Type_Bargasht_Kharid,@_N_BB,
                                                           @_ID_tbl_TarafHesab,
                                                           @_Tkh_N_BB,
                                                           @_Tkh_K_BB,
                                                           @_Tkh_A_BB,
                                                           @_JM_BB,
                                                           @_JAv_BB,
                                                           @_J_Hz_BB,
                                                           @_J_F_BB,
                                                           @_BAG_BB,
                                                           @_J_Tedad_Asl_BB,
                                                           @_J_Tedad_Fare_BB,
                                                           @_Dsc_BB,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Dte_BB,
                                                           @_Dte_C_BB,
                                                           @_Tme_C_BB,
                                                           @_Conroed_BB,
                                                           @_ID_tbl_DA, 
                                                           @_ID_tbl_G1, 
                                                           @_ID_tbl_S1, 
                                                           @_ID_tbl_Ers, 
                                                           @_IS_PR, 
                                                           @_ID_tbl_SalMaly, 
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                // Parameters go on cmd1, the command tied to the caller's transaction, and cmd is
                // not touched. Each field is bound exactly as in Insert, so the null and default
                // rules described there apply here too.
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_Type_Bargasht_Kharid", SqlDbType.NVarChar).Value = _Type_Bargasht_Kharid;
                cmd1.Parameters.AddWithValue("_N_BB", SqlDbType.BigInt).Value = _N_BB;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tkh_N_BB", SqlDbType.Decimal).Value = _Tkh_N_BB;
                cmd1.Parameters.AddWithValue("_Tkh_K_BB", SqlDbType.Decimal).Value = _Tkh_K_BB;
                cmd1.Parameters.AddWithValue("_Tkh_A_BB", SqlDbType.Decimal).Value = _Tkh_A_BB;
                cmd1.Parameters.AddWithValue("_JM_BB", SqlDbType.Decimal).Value = _JM_BB;
                cmd1.Parameters.AddWithValue("_JAv_BB", SqlDbType.Decimal).Value = _JAv_BB;
                cmd1.Parameters.AddWithValue("_J_Hz_BB", SqlDbType.Decimal).Value = _J_Hz_BB;
                cmd1.Parameters.AddWithValue("_J_F_BB", SqlDbType.Decimal).Value = _J_F_BB;
                cmd1.Parameters.AddWithValue("_BAG_BB", SqlDbType.Decimal).Value = _BAG_BB;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_BB", SqlDbType.Decimal).Value = _J_Tedad_Asl_BB;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_BB", SqlDbType.Decimal).Value = _J_Tedad_Fare_BB;
                cmd1.Parameters.AddWithValue("_Dsc_BB", SqlDbType.NVarChar).Value = _Dsc_BB;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dte_BB", SqlDbType.NVarChar).Value = _Dte_BB;
                cmd1.Parameters.AddWithValue("_Dte_C_BB", SqlDbType.NVarChar).Value = _Dte_C_BB;
                cmd1.Parameters.AddWithValue("_Tme_C_BB", SqlDbType.NVarChar).Value = _Tme_C_BB;
                cmd1.Parameters.AddWithValue("_Conroed_BB", SqlDbType.Bit).Value = _Conroed_BB;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Ers", SqlDbType.BigInt).Value = _ID_tbl_Ers;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                // As in Insert, the fiscal year is the global value and not _ID_tbl_SalMaly, so
                // every row inserted in one session belongs to the same year.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // The parameters are cleared on both outcomes so cmd1 can be reused by the next
                // statement in the same transaction. After an exception they are left in place.
                if (docommand1(q))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                // Both branches clear cmd1 before returning, so the true and false paths leave it
                // in the same state for the next statement in the transaction.
                cmd1.Parameters.Clear();
                return false;
                
            }
            catch (Exception)
            {
                // The exception is discarded. The caller learns only that the insert failed, not
                // why, and has to decide on rollback from that alone.
                return false;
            }
        }// finish function
        /// <summary>
        /// Same column set as Update, inside the caller's transaction. It returns false on failure
        /// instead of throwing.
        /// </summary>
        public bool Update_Taransaction()
        {
            // Any failure returns false without a message. This differs from
            // Chek_AllReady_Updated, which always tells the user before returning false.
            try
            {
                // The WHERE clause matches by ID only, as in Update. The same columns are left
                // out, and the stamp is left for Update_LastUp_Taransaction.
                string q = @"update tbl_BB set 
                                                 ID_tbl_F_Kh=@_ID_tbl_F_Kh,
                                                 Type_Bargasht_Kharid=@_Type_Bargasht_Kharid,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 Tkh_N_BB=@_Tkh_N_BB,
                                                 Tkh_K_BB=@_Tkh_K_BB,
                                                 Tkh_A_BB=@_Tkh_A_BB,
                                                 JM_BB=@_JM_BB,
                                                 JAv_BB=@_JAv_BB,
                                                 J_Hz_BB=@_J_Hz_BB,
                                                 J_F_BB=@_J_F_BB,
                                                 BAG_BB=@_BAG_BB,
                                                 J_Tedad_Asl_BB=@_J_Tedad_Asl_BB,
                                                 J_Tedad_Fare_BB=@_J_Tedad_Fare_BB,
                                                 Dsc_BB=@_Dsc_BB,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dte_BB=@_Dte_BB,
                                                 Conroed_BB=@_Conroed_BB,
                                                 ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_BB=@_ID_tbl_BB";

                // Every field in the SET list is bound from the object, so the same rule as in
                // Update holds: load or set all of them first, or unset fields overwrite stored
                // values with their defaults.
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_Type_Bargasht_Kharid", SqlDbType.NVarChar).Value = _Type_Bargasht_Kharid;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Tkh_N_BB", SqlDbType.Decimal).Value = _Tkh_N_BB;
                cmd1.Parameters.AddWithValue("_Tkh_K_BB", SqlDbType.Decimal).Value = _Tkh_K_BB;
                cmd1.Parameters.AddWithValue("_Tkh_A_BB", SqlDbType.Decimal).Value = _Tkh_A_BB;
                cmd1.Parameters.AddWithValue("_JM_BB", SqlDbType.Decimal).Value = _JM_BB;
                cmd1.Parameters.AddWithValue("_JAv_BB", SqlDbType.Decimal).Value = _JAv_BB;
                cmd1.Parameters.AddWithValue("_J_Hz_BB", SqlDbType.Decimal).Value = _J_Hz_BB;
                cmd1.Parameters.AddWithValue("_J_F_BB", SqlDbType.Decimal).Value = _J_F_BB;
                cmd1.Parameters.AddWithValue("_BAG_BB", SqlDbType.Decimal).Value = _BAG_BB;
                cmd1.Parameters.AddWithValue("_J_Tedad_Asl_BB", SqlDbType.Decimal).Value = _J_Tedad_Asl_BB;
                cmd1.Parameters.AddWithValue("_J_Tedad_Fare_BB", SqlDbType.Decimal).Value = _J_Tedad_Fare_BB;
                cmd1.Parameters.AddWithValue("_Dsc_BB", SqlDbType.NVarChar).Value = _Dsc_BB;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dte_BB", SqlDbType.NVarChar).Value = _Dte_BB;
                cmd1.Parameters.AddWithValue("_Conroed_BB", SqlDbType.Bit).Value = _Conroed_BB;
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
        }// finish function
        /// <summary>
        /// Stamp write inside the caller's transaction, with the same fiscal-year filter as
        /// Update_LastUp.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // Date and time come from the fields, as in Update_LastUp, so the caller fills
                // them before calling, usually within the same transaction as the data update.
                string q = @"update tbl_BB set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_BB=@_ID_tbl_BB AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // Same updater rule as Update_LastUp. An empty permission table ends up in the
                // catch and returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                // Reached only after the permission lookup succeeded, so a false result here comes
                // from docommand1 itself and not from the updater lookup.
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
                // If the permission lookup threw, the four parameters already added to cmd1 are
                // still on it when false is returned.
                return false;
            }
        }// finish function
        /// <summary>
        /// Renumbers by ID inside the caller's transaction. As with Update_Number, there is no
        /// fiscal-year filter and no duplicate check, and the stamp is left as it was.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set N_BB=@_N_BB where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
                cmd1.Parameters.AddWithValue("_N_BB", SqlDbType.BigInt).Value = _N_BB;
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
        }// finish function
        /// <summary>
        /// Only IS_PR changes, and the stamp is not rewritten. After commit, Chek_AllReady_Updated
        /// still sees the old stamp and will not block another form's save because of this change.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set IS_PR=@_IS_PR where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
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
        }// finish function
        /// <summary>
        /// Reads only _ID_tbl_BB and _BAG_BB from the object. The row is matched by ID alone, with
        /// no fiscal-year filter.
        /// </summary>
        public bool Update_BAG_BB_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set BAG_BB=@_BAG_BB
                                                 where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
                cmd1.Parameters.AddWithValue("_BAG_BB", SqlDbType.Decimal).Value = _BAG_BB;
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
        }// finish function
        /// <summary>
        /// The update runs even when _ID_tbl_DA is 0, since no value is rejected here. Only
        /// _ID_tbl_BB and _ID_tbl_DA are read from the object.
        /// </summary>
        public bool Update_ID_tbl_DA_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set ID_tbl_DA=@_ID_tbl_DA
                                                 where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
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
        }// finish function
        /// <summary>
        /// Update_Taransaction also writes ID_tbl_S1. Within one transaction, whichever of the two
        /// runs later decides the stored value, so keep the field in step or run this one last.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set ID_tbl_S1=@_ID_tbl_S1
                                                 where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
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
        }// finish function
        /// <summary>
        /// The ID alone selects the row, whatever its fiscal year. Only _ID_tbl_BB and _ID_tbl_G1
        /// are read from the object.
        /// </summary>
        public bool Update_ID_tbl_G1_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set ID_tbl_G1=@_ID_tbl_G1
                                                 where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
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
        }// finish function
        /// <summary>
        /// Matches by ID only. An ID with no row updates nothing, and whether that still counts as
        /// success is decided by docommand1, not here.
        /// </summary>
        public bool Update_ID_tbl_Ers_Taransaction()
        {
            try
            {
                string q = @"update tbl_BB set ID_tbl_Ers=@_ID_tbl_Ers
                                                 where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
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
        }// finish function
        /// <summary>
        /// Deletes one row by ID inside the transaction, with no year filter. The row stays deleted
        /// only once the caller commits.
        /// </summary>
        public bool Delete_ID_tbl_BB_Taransaction()
        {
            try
            {
                string q = @"delete tbl_BB where ID_tbl_BB=@_ID_tbl_BB";
                cmd1.Parameters.AddWithValue("_ID_tbl_BB", SqlDbType.BigInt).Value = _ID_tbl_BB;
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
        }// finish function
        /// <summary>
        /// Like Delete_N_BB, this removes every row with the number in the current fiscal year, but
        /// as part of the caller's transaction.
        /// </summary>
        public bool Delete_N_BB_Taransaction()
        {
            try
            {
                // Can remove several rows in one statement. The bool only reflects docommand1's
                // result and says nothing about how many rows were deleted.
                string q = @"delete tbl_BB where N_BB=@_N_BB AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_N_BB", SqlDbType.BigInt).Value = _N_BB;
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
        }// finish function
        /// <summary>
        /// Reads through cmd1, so it sees rows already changed but not yet committed in the
        /// caller's transaction. Exceptions are not caught here.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            // No connect here. dataselect1 relies on the caller's connection, so call this only
            // while that connection and its transaction are open.
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clears cmd1 after the read so that parameters the caller put there for this query do
            // not carry into the next statement. If dataselect1 throws, they stay on cmd1.
            cmd1.Parameters.Clear();
            return dt;
        } //finish function





    }
}
