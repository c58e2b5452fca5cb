/*
 * Reads and writes rows of the tbl_Daryaft_Chek table through the DataAccessLayer base class.
 * Callers fill the public fields, then call one method that binds those fields as SQL parameters
 * and runs a single insert, update, delete or select. Each operation exists in two forms. The
 * plain form calls connect, runs on cmd through docommand or dataselect, then calls disconnect.
 * The _Taransaction form runs on cmd1 through docommand1 or dataselect1, never opens or closes
 * anything, and returns a bool, so whatever cmd1 is bound to must be prepared by the caller.
 * Chek_AllReady_Updated compares a row the caller read earlier with the current database row by
 * last-update user, date and time, shows a message box and returns false if the row was deleted or
 * changed.
 */
using System;
using System.Linq;
using System.Data.SqlClient;
using System.Data;
using DataLayer;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// Holds one row's values in public fields. No method resets them, so an instance reused for
    /// several rows keeps the previous row's values until each field is set again.
    /// </summary>
    public class tbl_Daryaft_Chek_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key matched in the WHERE clause of every Update* method and of Delete and
        /// Delete_Taransaction. Neither Insert method writes this column, and no method here reads
        /// a new key back after an insert.
        /// </summary>
        public long _ID_tbl_Daryaft_Chek;
        public long _ID_tbl_TarafHesab;
        public string _Shomare_Chek;
        public double _Mablagh_Chek;
        public string _Serial_Chek;
        public string _Dt_D_Chek;
        public string _Dt_S_Chek;
        public string _Number_Hesab_Chek;
        public int _PN;
        public int _ID_tbl_Bank;
        public int _ID_tbl_BanchBank;
        public string _Desc_Chek;
        /// <summary>
        /// Written by the Insert methods and the Update_ID_tbl_DA pair, never by Update or
        /// Update_Taransaction. It is also the match key, together with the global ID_tbl_SalMaly,
        /// for the Delete_By_ID_tbl_DA pair, which can remove several rows in one call.
        /// </summary>
        public long _ID_tbl_DA;
        public string _L_rdoPersian_V_Ch;

        /// <summary>
        /// These three flags are written by the Insert methods. Is_Final_Reg and Is_Khrj_Ch can
        /// also be changed alone by their own Update_* methods. Update and Update_Taransaction
        /// leave all three unchanged.
        /// </summary>
        public bool _Is_Final_Reg;
        public bool _Is_Khrj_Ch;
        public bool _Trans_Frm_Old_DCh;
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Last-update date and time, kept as strings. They default to empty, so an insert run
        /// without setting them stores empty strings. Chek_AllReady_Updated later reads these
        /// columns back and compares them.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Stored in ID_tbl_Users by the Insert and full-update methods, exactly as the caller set
        /// it; 0 unless assigned.
        /// </summary>
        public int _ID_tbl_Users = 0;

        /// <summary>
        /// Defaults to 0, which the Insert methods store as is, and Chek_AllReady_Updated treats a
        /// stored 0 or empty value as a row that was never stamped. The Update_LastUp methods do
        /// not read this field; they take the user from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Inserts one new row from the fields, on a connection it opens and closes itself. It
        /// returns nothing, so the caller gets neither a success flag nor the new row's key.
        /// </summary>
        public void Insert()
        {
            // connect comes first, docommand then runs qu on the shared cmd, and disconnect
            // follows the parameter cleanup.
            connect();
            string qu = @"insert into tbl_Daryaft_Chek(ID_tbl_TarafHesab,
                                                          Shomare_Chek,
                                                          Mablagh_Chek,
                                                          Serial_Chek,
                                                          Dt_D_Chek,
                                                          Dt_S_Chek,
                                                          Number_Hesab_Chek,
                                                          PN,
                                                          ID_tbl_Bank,
                                                          ID_tbl_BanchBank,
                                                          Desc_Chek,
                                                          ID_tbl_DA,
                                                          L_rdoPersian_V_Ch,
                                                          Is_Final_Reg, 
                                                          Is_Khrj_Ch, 
                                                          Trans_Frm_Old_DCh,
                                                          ID_tbl_SalMaly, 
                                                          ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                          values(@_ID_tbl_TarafHesab,
                                                          @_Shomare_Chek,
                                                          @_Mablagh_Chek,
                                                          @_Serial_Chek,
                                                          @_Dt_D_Chek,
                                                          @_Dt_S_Chek,
                                                          @_Number_Hesab_Chek,
                                                          @_PN,
                                                          @_ID_tbl_Bank,
                                                          @_ID_tbl_BanchBank,
                                                          @_Desc_Chek,
                                                          @_ID_tbl_DA,
                                                          @_L_rdoPersian_V_Ch,
                                                          @_Is_Final_Reg, 
                                                          @_Is_Khrj_Ch, 
                                                          @_Trans_Frm_Old_DCh,
                                                          @_ID_tbl_SalMaly, 
                                                          @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // Each name here is the placeholder in qu without its leading @. A placeholder with no
            // matching parameter would fail at the server with an undeclared-variable error, so
            // the names and the query text must change together.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Shomare_Chek", System.Data.SqlDbType.NVarChar).Value = _Shomare_Chek;
            cmd.Parameters.AddWithValue("_Mablagh_Chek", System.Data.SqlDbType.Decimal).Value = _Mablagh_Chek;
            cmd.Parameters.AddWithValue("_Serial_Chek", System.Data.SqlDbType.NVarChar).Value = _Serial_Chek;
            cmd.Parameters.AddWithValue("_Dt_D_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_D_Chek;
            cmd.Parameters.AddWithValue("_Dt_S_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_S_Chek;
            cmd.Parameters.AddWithValue("_Number_Hesab_Chek", System.Data.SqlDbType.NVarChar).Value = _Number_Hesab_Chek;
            cmd.Parameters.AddWithValue("_PN", System.Data.SqlDbType.Int).Value = _PN;
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", System.Data.SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", System.Data.SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_Desc_Chek", System.Data.SqlDbType.NVarChar).Value = _Desc_Chek;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_L_rdoPersian_V_Ch", System.Data.SqlDbType.NVarChar).Value = _L_rdoPersian_V_Ch;
            cmd.Parameters.AddWithValue("_Is_Final_Reg", System.Data.SqlDbType.Bit).Value = _Is_Final_Reg;
            cmd.Parameters.AddWithValue("_Is_Khrj_Ch", System.Data.SqlDbType.Bit).Value = _Is_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old_DCh", System.Data.SqlDbType.Bit).Value = _Trans_Frm_Old_DCh;
            // ID_tbl_SalMaly comes from GlobalVars.Global_ID_tbl_SalMaly, not from
            // _ID_tbl_SalMaly. The row is therefore tagged with the global value current at the
            // time of the call, whatever the field holds.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // Written from the field, which defaults to 0. A row inserted this way passes
            // Chek_AllReady_Updated until Update_LastUp stamps it.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(qu);
            // cmd is shared by every plain method of this class, so its parameters are cleared
            // after each run. Without this, the next method would add the same names again and the
            // statement would carry duplicates.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites the descriptive columns and ID_tbl_Users of the row matched by
        /// _ID_tbl_Daryaft_Chek. ID_tbl_DA, the three flags, ID_tbl_SalMaly and the Dt_Up, Tm_Up
        /// and ID_tbl_Users_Up columns keep their stored values. Recording who edited the row and
        /// when therefore takes a separate Update_LastUp call.
        /// </summary>
        public void Update()
        {
            connect();
            string qu = @"update tbl_Daryaft_Chek set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                          Shomare_Chek=@_Shomare_Chek,
                                                          Mablagh_Chek=@_Mablagh_Chek,
                                                          Serial_Chek=@_Serial_Chek,
                                                          Dt_D_Chek=@_Dt_D_Chek,
                                                          Dt_S_Chek=@_Dt_S_Chek,
                                                          Number_Hesab_Chek=@_Number_Hesab_Chek,
                                                          PN=@_PN,
                                                          ID_tbl_Bank=@_ID_tbl_Bank,
                                                          ID_tbl_BanchBank=@_ID_tbl_BanchBank,
                                                          Desc_Chek=@_Desc_Chek,
                                                          L_rdoPersian_V_Ch=@_L_rdoPersian_V_Ch,
                                                          ID_tbl_Users=@_ID_tbl_Users
                                                          where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
            // If no row has this key, the update matches nothing, and this method reports nothing
            // either way.
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Shomare_Chek", System.Data.SqlDbType.NVarChar).Value = _Shomare_Chek;
            cmd.Parameters.AddWithValue("_Mablagh_Chek", System.Data.SqlDbType.Decimal).Value = _Mablagh_Chek;
            cmd.Parameters.AddWithValue("_Serial_Chek", System.Data.SqlDbType.NVarChar).Value = _Serial_Chek;
            cmd.Parameters.AddWithValue("_Dt_D_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_D_Chek;
            cmd.Parameters.AddWithValue("_Dt_S_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_S_Chek;
            cmd.Parameters.AddWithValue("_Number_Hesab_Chek", System.Data.SqlDbType.NVarChar).Value = _Number_Hesab_Chek;
            cmd.Parameters.AddWithValue("_PN", System.Data.SqlDbType.Int).Value = _PN;
            cmd.Parameters.AddWithValue("_ID_tbl_Bank", System.Data.SqlDbType.Int).Value = _ID_tbl_Bank;
            cmd.Parameters.AddWithValue("_ID_tbl_BanchBank", System.Data.SqlDbType.Int).Value = _ID_tbl_BanchBank;
            cmd.Parameters.AddWithValue("_Desc_Chek", System.Data.SqlDbType.NVarChar).Value = _Desc_Chek;
            cmd.Parameters.AddWithValue("_L_rdoPersian_V_Ch", System.Data.SqlDbType.NVarChar).Value = _L_rdoPersian_V_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the three columns that Chek_AllReady_Updated compares. Dt_Up and Tm_Up come from
        /// the fields, while the user comes from GlobalVars.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string qu = @"update tbl_Daryaft_Chek set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // The user id is the ID_tbl_Users column of the first row of
            // GlobalVars.dtPermissionUser, parsed with int.Parse. An empty table or a non-integer
            // value throws here, before docommand runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Is_Final_Reg of the row with _ID_tbl_Daryaft_Chek. Both fields must be set
        /// before the call.
        /// </summary>
        public void Update_Is_Final_Reg()
        {
            connect();
            string qu = @"update tbl_Daryaft_Chek set Is_Final_Reg=@_Is_Final_Reg
                                                         where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
            cmd.Parameters.AddWithValue("_Is_Final_Reg", System.Data.SqlDbType.Bit).Value = _Is_Final_Reg;

            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Same single-column pattern as Update_Is_Final_Reg, writing Is_Khrj_Ch.
        /// </summary>
        public void Update_Is_Khrj_Ch()
        {
            connect();
            string qu = @"update tbl_Daryaft_Chek set Is_Khrj_Ch=@_Is_Khrj_Ch
                                                         where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
            cmd.Parameters.AddWithValue("_Is_Khrj_Ch", System.Data.SqlDbType.Bit).Value = _Is_Khrj_Ch;

            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Re-links one row to the value in _ID_tbl_DA. Apart from the inserts, this pair of
        /// methods is the only place that writes this column.
        /// </summary>
        public void Update_ID_tbl_DA()
        {
            connect();
            string qu = @"update tbl_Daryaft_Chek set ID_tbl_DA=@_ID_tbl_DA
                                                         where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;

            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the rows whose ID_tbl_Daryaft_Chek equals _ID_tbl_Daryaft_Chek. No other field
        /// is read.
        /// </summary>
        public void Delete()
        {
            connect();
            string qu = @"delete tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";

            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;

            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row linked to _ID_tbl_DA within the global ID_tbl_SalMaly. Rows with the
        /// same ID_tbl_DA under another ID_tbl_SalMaly are kept. For example, with _ID_tbl_DA = 5
        /// and a global value of 2, rows (5, 2) are deleted and rows (5, 3) stay.
        /// </summary>
        public void Delete_By_ID_tbl_DA()
        {
            connect();
            string qu = @"delete tbl_Daryaft_Chek where ID_tbl_DA=@_ID_tbl_DA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(qu);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL text on its own connection and returns the resulting table. No
        /// parameters are added here, so any values must already be in the text, as
        /// Chek_AllReady_Updated does with a numeric key.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clearing has no effect when nothing was added, and it leaves cmd empty for the next
            // caller.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Checks that the row with ID_tbl_Daryaft_Chek1 still exists and that its last-update
        /// user, date and time still match row 0 of dt_Old. dt_Old is a table the caller read
        /// earlier and must have ID_tbl_Users_Up, Dt_Up and Tm_Up columns. Returns true if the row
        /// is unchanged or was never stamped. In every other case, including an exception, it shows
        /// a message box and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Daryaft_Chek1)
        {
            try
            {
                // ShamsiDate supplies the date and time comparisons used below.
                ShamsiDate ClassLayer_ShamsiDate = new ShamsiDate();
                DataTable dt_Q = new DataTable();
                // The key is a long converted to text, so the query text holds only digits and
                // possibly a minus sign.
                dt_Q = select("select ID_tbl_Daryaft_Chek from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString());
                // No row means it was deleted after dt_Old was read. The message says the received
                // cheque was deleted by another form.
                if (dt_Q.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, @".چک دریافتی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The row is read a second time for the stamp columns. If it is deleted between
                // the two selects, Rows[0] throws and the catch returns false.
                dt_Q = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=" + ID_tbl_Daryaft_Chek1.ToString());
                // A NULL column reads back as an empty string, and 0 is what the Insert methods
                // store by default. Either one means no stamp was ever set, so the row is accepted
                // without comparing it to dt_Old.
                if (dt_Q.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_Q.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // Users are compared as text. For example, stored 7 against old 7 moves on to the
                // date check, while stored 9 against old 7 means another user edited the row, so
                // the method returns false.
                if (dt_Q.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, @".چک دریافتی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Same user but a date that ShamsiDate.Check_Date_IS_Equal_Or_No does not accept
                // as equal also counts as another edit. Only a true result lets the check
                // continue.
                if (!ClassLayer_ShamsiDate.Check_Date_IS_Equal_Or_No(dt_Q.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, @".چک دریافتی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Final step: the stored and old Tm_Up values go to ShamsiDate.Check_Time. Only a
                // true result reaches the return true below.
                if (!ClassLayer_ShamsiDate.Check_Time(dt_Q.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, @".چک دریافتی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as dt_Old having no rows or lacking a column, is shown with
                // its own message and reported as false. The caller therefore sees a failure the
                // same way as a detected edit.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Same insert as Insert, but on cmd1 and without connect or disconnect, so cmd1 must
        /// already be usable when this is called. It returns docommand1's result, or false if an
        /// exception is thrown.
        /// </summary>
        public bool Insert_Taransaction()
        {

            try
            {
                string qu = @"insert into tbl_Daryaft_Chek(ID_tbl_TarafHesab,
                                                          Shomare_Chek,
                                                          Mablagh_Chek,
                                                          Serial_Chek,
                                                          Dt_D_Chek,
                                                          Dt_S_Chek,
                                                          Number_Hesab_Chek,
                                                          PN,
                                                          ID_tbl_Bank,
                                                          ID_tbl_BanchBank,
                                                          Desc_Chek,
                                                          ID_tbl_DA,
                                                          L_rdoPersian_V_Ch,
                                                          Is_Final_Reg, 
                                                          Is_Khrj_Ch, 
                                                          Trans_Frm_Old_DCh,
                                                          ID_tbl_SalMaly, 
                                                          ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                          values(@_ID_tbl_TarafHesab,
                                                          @_Shomare_Chek,
                                                          @_Mablagh_Chek,
                                                          @_Serial_Chek,
                                                          @_Dt_D_Chek,
                                                          @_Dt_S_Chek,
                                                          @_Number_Hesab_Chek,
                                                          @_PN,
                                                          @_ID_tbl_Bank,
                                                          @_ID_tbl_BanchBank,
                                                          @_Desc_Chek,
                                                          @_ID_tbl_DA,
                                                          @_L_rdoPersian_V_Ch,
                                                          @_Is_Final_Reg, 
                                                          @_Is_Khrj_Ch, 
                                                          @_Trans_Frm_Old_DCh,
                                                          @_ID_tbl_SalMaly, 
                                                          @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Shomare_Chek", System.Data.SqlDbType.NVarChar).Value = _Shomare_Chek;
                cmd1.Parameters.AddWithValue("_Mablagh_Chek", System.Data.SqlDbType.Decimal).Value = _Mablagh_Chek;
                cmd1.Parameters.AddWithValue("_Serial_Chek", System.Data.SqlDbType.NVarChar).Value = _Serial_Chek;
                cmd1.Parameters.AddWithValue("_Dt_D_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_D_Chek;
                cmd1.Parameters.AddWithValue("_Dt_S_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_S_Chek;
                cmd1.Parameters.AddWithValue("_Number_Hesab_Chek", System.Data.SqlDbType.NVarChar).Value = _Number_Hesab_Chek;
                cmd1.Parameters.AddWithValue("_PN", System.Data.SqlDbType.Int).Value = _PN;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", System.Data.SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", System.Data.SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_Desc_Chek", System.Data.SqlDbType.NVarChar).Value = _Desc_Chek;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_L_rdoPersian_V_Ch", System.Data.SqlDbType.NVarChar).Value = _L_rdoPersian_V_Ch;
                cmd1.Parameters.AddWithValue("_Is_Final_Reg", System.Data.SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd1.Parameters.AddWithValue("_Is_Khrj_Ch", System.Data.SqlDbType.Bit).Value = _Is_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_DCh", System.Data.SqlDbType.Bit).Value = _Trans_Frm_Old_DCh;
                // As in Insert, ID_tbl_SalMaly is taken from the global value, not the field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Parameters are cleared on both branches, so the next _Taransaction call on the
                // shared cmd1 starts with an empty list.
                if (docommand1(qu) == true)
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
        /// Same columns and key as Update, run on cmd1. The bool comes from docommand1, or is false
        /// on an exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string qu = @"update tbl_Daryaft_Chek set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                          Shomare_Chek=@_Shomare_Chek,
                                                          Mablagh_Chek=@_Mablagh_Chek,
                                                          Serial_Chek=@_Serial_Chek,
                                                          Dt_D_Chek=@_Dt_D_Chek,
                                                          Dt_S_Chek=@_Dt_S_Chek,
                                                          Number_Hesab_Chek=@_Number_Hesab_Chek,
                                                          PN=@_PN,
                                                          ID_tbl_Bank=@_ID_tbl_Bank,
                                                          ID_tbl_BanchBank=@_ID_tbl_BanchBank,
                                                          Desc_Chek=@_Desc_Chek,
                                                          L_rdoPersian_V_Ch=@_L_rdoPersian_V_Ch,
                                                          ID_tbl_Users=@_ID_tbl_Users
                                                          where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Shomare_Chek", System.Data.SqlDbType.NVarChar).Value = _Shomare_Chek;
                cmd1.Parameters.AddWithValue("_Mablagh_Chek", System.Data.SqlDbType.Decimal).Value = _Mablagh_Chek;
                cmd1.Parameters.AddWithValue("_Serial_Chek", System.Data.SqlDbType.NVarChar).Value = _Serial_Chek;
                cmd1.Parameters.AddWithValue("_Dt_D_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_D_Chek;
                cmd1.Parameters.AddWithValue("_Dt_S_Chek", System.Data.SqlDbType.NVarChar).Value = _Dt_S_Chek;
                cmd1.Parameters.AddWithValue("_Number_Hesab_Chek", System.Data.SqlDbType.NVarChar).Value = _Number_Hesab_Chek;
                cmd1.Parameters.AddWithValue("_PN", System.Data.SqlDbType.Int).Value = _PN;
                cmd1.Parameters.AddWithValue("_ID_tbl_Bank", System.Data.SqlDbType.Int).Value = _ID_tbl_Bank;
                cmd1.Parameters.AddWithValue("_ID_tbl_BanchBank", System.Data.SqlDbType.Int).Value = _ID_tbl_BanchBank;
                cmd1.Parameters.AddWithValue("_Desc_Chek", System.Data.SqlDbType.NVarChar).Value = _Desc_Chek;
                cmd1.Parameters.AddWithValue("_L_rdoPersian_V_Ch", System.Data.SqlDbType.NVarChar).Value = _L_rdoPersian_V_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                if (docommand1(qu) == true)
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
        /// Transaction form of Update_LastUp. Here the GlobalVars lookup sits inside the try, so an
        /// empty dtPermissionUser or an unparsable id returns false instead of throwing.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string qu = @"update tbl_Daryaft_Chek set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(qu) == true)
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
        /// Writes only Is_Final_Reg on cmd1 for _ID_tbl_Daryaft_Chek and returns docommand1's
        /// result.
        /// </summary>
        public bool Update_Is_Final_Reg_Taransaction()
        {
            try
            {
                string qu = @"update tbl_Daryaft_Chek set Is_Final_Reg=@_Is_Final_Reg
                                                         where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                cmd1.Parameters.AddWithValue("_Is_Final_Reg", System.Data.SqlDbType.Bit).Value = _Is_Final_Reg;

                if (docommand1(qu) == true)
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
        /// Same as Update_Is_Final_Reg_Taransaction, writing Is_Khrj_Ch.
        /// </summary>
        public bool Update_Is_Khrj_Ch_Taransaction()
        {
            try
            {
                string qu = @"update tbl_Daryaft_Chek set Is_Khrj_Ch=@_Is_Khrj_Ch
                                                         where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                cmd1.Parameters.AddWithValue("_Is_Khrj_Ch", System.Data.SqlDbType.Bit).Value = _Is_Khrj_Ch;

                if (docommand1(qu) == true)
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
        /// Transaction form of Update_ID_tbl_DA, re-linking one row to _ID_tbl_DA on cmd1.
        /// </summary>
        public bool Update_ID_tbl_DA_Taransaction()
        {
            try
            {
                string qu = @"update tbl_Daryaft_Chek set ID_tbl_DA=@_ID_tbl_DA
                                                         where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;

                if (docommand1(qu) == true)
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
        /// Transaction form of Delete, matching on _ID_tbl_Daryaft_Chek.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string qu = @"delete tbl_Daryaft_Chek where ID_tbl_Daryaft_Chek=@_ID_tbl_Daryaft_Chek";

                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Chek", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Chek;

                if (docommand1(qu) == true)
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
        /// Transaction form of Delete_By_ID_tbl_DA. The same pair of ID_tbl_DA and global
        /// ID_tbl_SalMaly limits which rows are removed.
        /// </summary>
        public bool Delete_By_ID_tbl_DA_Taransaction()
        {
            try
            {
                string qu = @"delete tbl_Daryaft_Chek where ID_tbl_DA=@_ID_tbl_DA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_DA", System.Data.SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(qu) == true)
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
        /// Runs caller-built SQL through dataselect1 on cmd1 without opening or closing a
        /// connection, so it reads through whatever cmd1 is already bound to, alongside the other
        /// _Taransaction methods. Unlike them it has no try, so exceptions reach the caller.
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
