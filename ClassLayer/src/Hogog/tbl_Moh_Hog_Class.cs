/*
 * Reads and writes rows of table tbl_Moh_Hog through the inherited DataAccessLayer. Callers fill
 * the public underscore fields, then call one method, which binds those fields as named SQL
 * parameters and runs a fixed statement. The first group of methods opens and closes its own
 * connection around each statement on cmd. The methods between the transaction markers use cmd1
 * with docommand1 and dataselect1, call neither connect nor disconnect, and return a bool, so
 * several of them can run on whatever the caller has opened for cmd1. Chek_AllReady_Updated
 * compares a row's last-edit stamp with an earlier snapshot before a save.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using System.Data.SqlClient;
using FarsiMessageBox;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Holds one tbl_Moh_Hog row's values in public fields, and each method reads only the fields
    /// its statement names; for example, a caller sets _ID_tbl_Moh_Hog and _Mh before Update.
    /// </summary>
    public class tbl_Moh_Hog_Class : DataAccessLayer
    {

        /// <summary>
        /// Key of the row that the update and delete methods and their transaction forms target;
        /// Insert does not send it, so the database assigns the key of a new row.
        /// </summary>
        public long _ID_tbl_Moh_Hog;
        public int _Mh;
        public long _N_Moh;
        public string _Dt;
        public string _Dt_C;
        public string _Tm_C;
        /// <summary>
        /// Defaults to 0, so Insert writes 0 in ID_tbl_S1 unless the caller sets it;
        /// Update_ID_tbl_S1 can fill it in afterwards.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        /// <summary>
        /// Insert and Insert_Taransaction send GlobalVars.Global_ID_tbl_SalMaly for this column
        /// rather than this field.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Insert and Insert_Taransaction send the user from GlobalVars.dtPermissionUser for this
        /// column rather than this field.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// The last-edit fields default to an empty string, an empty string and 0, and Insert
        /// stores them as they are; Chek_AllReady_Updated treats an empty or 0 ID_tbl_Users_Up as a
        /// row never edited.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Adds one row from the fields. The statement runs through docommand between connect and
        /// disconnect, and Parameters.Clear runs before disconnect so the next statement on cmd
        /// starts without these names.
        /// </summary>
        public void Insert()
        {
            connect();
            String query = @"insert into tbl_Moh_Hog(Mh,
                                                N_Moh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Mh,
                                                @_N_Moh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // AddWithValue's second argument is the value, so the SqlDbType given here is replaced
            // at once by .Value, and the parameter type follows the field's .NET type; for
            // example, a long gives BigInt.
            cmd.Parameters.AddWithValue("_Mh", System.Data.SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_N_Moh", System.Data.SqlDbType.BigInt).Value = _N_Moh;
            cmd.Parameters.AddWithValue("_Dt", System.Data.SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Dt_C", System.Data.SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", System.Data.SqlDbType.NVarChar).Value = _Tm_C;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            // int.Parse reads ID_tbl_Users from the first row of GlobalVars.dtPermissionUser. It
            // throws if that table has no row or the value is not an integer, and Insert has no
            // try block of its own.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the Mh column of the row with key _ID_tbl_Moh_Hog; a key with no matching
        /// row changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            // Dt_Up, Tm_Up and ID_tbl_Users_Up stay as they were unless Update_LastUp also runs
            // for this row.
            String query = "update tbl_Moh_Hog set Mh=@_Mh where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            cmd.Parameters.AddWithValue("_Mh", System.Data.SqlDbType.Int).Value = _Mh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Sets only ID_tbl_S1 on the row with key _ID_tbl_Moh_Hog, so a row inserted with the
        /// default 0 can be linked later.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            String query = "update tbl_Moh_Hog set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Stamps the row with the last-edit date and time from _Dt_Up and _Tm_Up and with the
        /// current user. These three columns are what Chek_AllReady_Updated compares, so running
        /// this after a save makes another form's older snapshot fail that check.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            String query = @"update tbl_Moh_Hog set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.Int).Value = _ID_tbl_Moh_Hog;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor comes from the first row of GlobalVars.dtPermissionUser, not from
            // _ID_tbl_Users_Up, so the stamp names the user held in that row.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row with key _ID_tbl_Moh_Hog; a key with no matching row deletes nothing.
        /// </summary>
        public void Delete()
        {
            connect();
            String query = "delete tbl_Moh_Hog where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.Int).Value = _ID_tbl_Moh_Hog;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the given SQL text unchanged through dataselect on a newly opened connection and
        /// returns the resulting table; no parameters are bound, so any values must already be in
        /// the text.
        /// </summary>
        public DataTable select(string query)
        {
            var dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Checks before a save that row ID_tbl_Moh_Hog1 still exists and has not been edited since
        /// dt_Old was read; dt_Old must hold that row's Dt_Up, Tm_Up and ID_tbl_Users_Up in its
        /// first row. Example: dt_Old was read with ID_tbl_Users_Up 5, and another form's
        /// Update_LastUp then sets it to 7, so the editor comparison fails, a message box is shown
        /// and false is returned.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_Moh_Hog1)
        {
            try
            {
                ShamsiDate ShamsiDate_Class = new ShamsiDate();
                DataTable dt = new DataTable();
                // Existence is checked first with a separate query, so a deleted row gets its own
                // message instead of an index error on Rows[0] further down.
                dt = select("select ID_tbl_Moh_Hog from tbl_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1.ToString());
                if (!(dt.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".محاسبه حقوق ماه انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                } dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Moh_Hog where ID_tbl_Moh_Hog=" + ID_tbl_Moh_Hog1.ToString());
                // An empty or 0 editor counts as a row never edited, so there is nothing to
                // compare and the save may go ahead.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // The editor values are compared as strings. A difference in the editor, then in
                // the date, then in the time, is each reported as an edit by another form and
                // stops the save.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".محاسبه حقوق ماه انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Date and time are compared through ShamsiDate's helpers rather than as plain
                // strings, and a false result from either helper counts as an edit.
                if (!ShamsiDate_Class.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".محاسبه حقوق ماه انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!ShamsiDate_Class.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".محاسبه حقوق ماه انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                } return true;
            }
            catch (Exception ex)
            {
                // Any exception, including an empty dt_Old or a dt_Old without these columns, has
                // its message shown and returns false, so the caller does not save after a failed
                // check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //----------------------Start Transaction-------------------
        public bool Insert_Taransaction()
        {
            // Runs the same insert as Insert, but through cmd1 and docommand1 without connect or
            // disconnect, so it uses whatever the caller has open for cmd1. It returns
            // docommand1's result, and any exception, for example from the int.Parse of the user,
            // becomes false.
            try
            {
                String query = @"insert into tbl_Moh_Hog(Mh,
                                                N_Moh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Mh,
                                                @_N_Moh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Mh", System.Data.SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_N_Moh", System.Data.SqlDbType.BigInt).Value = _N_Moh;
                cmd1.Parameters.AddWithValue("_Dt", System.Data.SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", System.Data.SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", System.Data.SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Parameters are cleared on both branches, so the next transaction call on the
                // shared cmd1 does not meet the same parameter names again.
                if (docommand1(query))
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
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Transaction form of Update: it sets Mh for _ID_tbl_Moh_Hog on cmd1 and returns false
        /// instead of throwing.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                String query = "update tbl_Moh_Hog set Mh=@_Mh where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_Mh", System.Data.SqlDbType.Int).Value = _Mh;
                if (docommand1(query))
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
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Transaction form of Update_ID_tbl_S1, so a row added by Insert_Taransaction can be
        /// linked within the same series of cmd1 calls.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                String query = "update tbl_Moh_Hog set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(query))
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
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Transaction form of Update_LastUp; the editor again comes from the first row of
        /// GlobalVars.dtPermissionUser, and a failing int.Parse there is caught and returned as
        /// false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                String query = @"update tbl_Moh_Hog set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.Int).Value = _ID_tbl_Moh_Hog;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(query))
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
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Transaction form of Delete; a false result tells the caller the delete failed and leaves
        /// it to decide what happens to the other statements run on cmd1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                String query = "delete tbl_Moh_Hog where ID_tbl_Moh_Hog=@_ID_tbl_Moh_Hog";
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", System.Data.SqlDbType.Int).Value = _ID_tbl_Moh_Hog;
                if (docommand1(query))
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
            catch (Exception) { return false; }
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 with no try block, so, unlike the other transaction
        /// methods, an exception here reaches the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            var dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        //----------------------End Transaction-------------------
    }
}
