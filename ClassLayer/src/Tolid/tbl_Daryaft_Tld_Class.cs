/*
 * Stores and reads tbl_Daryaft_Tld rows through the inherited DataAccessLayer: public fields hold
 * one row's values, and each method binds some of them as SQL parameters and runs one statement.
 * The methods come in two sets. The first set opens and closes a connection around each statement
 * through cmd. The _Taransaction set uses cmd1 and calls neither connect nor disconnect, so the
 * caller must have cmd1 ready; failures there come back as false. Chek_AllReady_Updated compares
 * the stored Dt_Up, Tm_Up and ID_tbl_Users_Up with a copy read earlier, so a caller can tell
 * whether the row was deleted or edited elsewhere before writing over it.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
namespace ClassLayer.Tolid
{
    /// <summary>
    /// One instance describes one row: callers fill the fields and then call a write method, which
    /// binds them. The fields are not cleared afterwards, so a reused instance keeps sending its
    /// last values.
    /// </summary>
    public class tbl_Daryaft_Tld_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key used by the WHERE clause of every update and delete. Insert does not send it, so the
        /// database supplies it on insert.
        /// </summary>
        public long _ID_tbl_Daryaft_Tld;
        public int _Number_Daryaft_Tld;
        public long _ID_tbl_Send_Tld;
        /// <summary>
        /// Bound as a double, so a fractional amount passes through without rounding on the C#
        /// side.
        /// </summary>
        public double _Tedad_Daryaft_Tld;
        public string _Dt_Daryaft_Tld;
        public string _Dc_Daryaft_Tld;
        public int _ID_tbl_Anbar;
        public long _ID_tbl_S1;
        public string _Dt_C_Daryaft_Tld;
        public string _Tm_C_Daryaft_Tld;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// The empty defaults for _Dt_Up and _Tm_Up and the 0 for _ID_tbl_Users_Up are what Insert
        /// writes unless the caller sets them. Chek_AllReady_Updated treats a stored
        /// ID_tbl_Users_Up of 0 or empty as a row never edited.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Inserts one row from the fields. ID_tbl_SalMaly is taken from
        /// GlobalVars.Global_ID_tbl_SalMaly, not from _ID_tbl_SalMaly.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Daryaft_Tld(Number_Daryaft_Tld,
                                                ID_tbl_Send_Tld,
                                                Tedad_Daryaft_Tld,
                                                Dt_Daryaft_Tld,
                                                Dc_Daryaft_Tld,
                                                ID_tbl_Anbar,
                                                ID_tbl_S1,
                                                Dt_C_Daryaft_Tld,
                                                Tm_C_Daryaft_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Daryaft_Tld,
                                                @_ID_tbl_Send_Tld,
                                                @_Tedad_Daryaft_Tld,
                                                @_Dt_Daryaft_Tld,
                                                @_Dc_Daryaft_Tld,
                                                @_ID_tbl_Anbar,
                                                @_ID_tbl_S1,
                                                @_Dt_C_Daryaft_Tld,
                                                @_Tm_C_Daryaft_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // The second argument of AddWithValue is the parameter's value, not its type. The
            // .Value assignment that follows replaces it, so the field's own value is what reaches
            // the query.
            cmd.Parameters.AddWithValue("_Number_Daryaft_Tld", System.Data.SqlDbType.Int).Value = _Number_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            cmd.Parameters.AddWithValue("_Tedad_Daryaft_Tld", System.Data.SqlDbType.Decimal).Value = _Tedad_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Dt_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Dc_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Decimal).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Dt_C_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dt_C_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Tm_C_Daryaft_Tld;
            // Every row written here, and every update or delete filtered by ID_tbl_SalMaly, uses
            // the same global value. Switching that global changes which rows the other methods
            // can reach.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(query);
            // cmd is inherited and reused by every non-transaction method. Clearing it after each
            // statement keeps the next call from carrying this call's parameter names.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites the editable columns of one row, matched on both its ID and the global
        /// ID_tbl_SalMaly. Number_Daryaft_Tld, the creation date and time, and the creating user
        /// are left unchanged. A key that matches nothing updates zero rows, and this method does
        /// not report that.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Daryaft_Tld set ID_tbl_Send_Tld=@_ID_tbl_Send_Tld,
                                                Tedad_Daryaft_Tld=@_Tedad_Daryaft_Tld,
                                                Dt_Daryaft_Tld=@_Dt_Daryaft_Tld,
                                                Dc_Daryaft_Tld=@_Dc_Daryaft_Tld,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            cmd.Parameters.AddWithValue("_Tedad_Daryaft_Tld", System.Data.SqlDbType.Decimal).Value = _Tedad_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Dt_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Dc_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Decimal).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;

            // The two WHERE parameters are bound after the SET values. They use named
            // placeholders, so this binding order does not have to match their order in the SQL.
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Changes only ID_tbl_S1. It matches on ID_tbl_Daryaft_Tld alone, without the
        /// ID_tbl_SalMaly condition that Update and Delete add.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string query = @"update tbl_Daryaft_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Changes only Number_Daryaft_Tld, matched on ID_tbl_Daryaft_Tld alone, like
        /// Update_ID_tbl_S1.
        /// </summary>
        public void Update_Number()
        {
            connect();
            string query = @"update tbl_Daryaft_Tld set Number_Daryaft_Tld=@_Number_Daryaft_Tld where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld";

            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Number_Daryaft_Tld", System.Data.SqlDbType.Int).Value = _Number_Daryaft_Tld;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Writes the last-edit stamp that Chek_AllReady_Updated later compares. Callers set _Dt_Up
        /// and _Tm_Up first. The user ID does not come from _ID_tbl_Users_Up but from the current
        /// user's permission table.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Daryaft_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // Reads ID_tbl_Users from the first row of GlobalVars.dtPermissionUser. If that table
            // has no rows, or the value does not parse as an int, this line throws before the
            // update runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Deletes the row only if both its ID and the global ID_tbl_SalMaly match. Otherwise
        /// nothing is deleted and no error is raised.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";


            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL text as is and returns the rows. No parameters are bound here, so
        /// any values must already be inside the string.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();

            connect();
            dt = dataselect(query);
            // Clearing parameters here leaves cmd empty for the next call, even though this method
            // adds none.
            cmd.Parameters.Clear();

            disconnect();

            return dt;
        }

        /// <summary>
        /// Returns true when the row identified by ID_tbl_Daryaft_Tld1 may be saved. dt_Old must be
        /// a table read earlier with Dt_Up, Tm_Up and ID_tbl_Users_Up columns and at least one row,
        /// or the comparisons throw and the catch returns false. Each false path first shows a
        /// message box to the user.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Daryaft_Tld1)
        {
            try
            {
                ShamsiDate _ShamsiDate = new ShamsiDate();

                DataTable dt1_new = new DataTable();
                // The ID and the global ID_tbl_SalMaly are long and int values turned to text, so
                // the query holds only digits.
                dt1_new = select("select ID_tbl_Daryaft_Tld from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=" + ID_tbl_Daryaft_Tld1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // Zero rows means the row no longer exists under this key and ID_tbl_SalMaly: the
                // message reports that, and the check fails.
                if (dt1_new.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".دریافت از تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                dt1_new = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=" + ID_tbl_Daryaft_Tld1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty value (a database NULL turns into "" through ToString) or "0" means no
                // stamp has been written since insert. The check passes without comparing against
                // dt_Old.
                if (dt1_new.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt1_new.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                // Compares the editing user as text. For example, a stored "7" against "5" in
                // dt_Old fails here, even if the date and time happen to match.
                if (dt1_new.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".دریافت از تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Same user, but the date is compared through
                // ShamsiDate.Check_Date_IS_Equal_Or_No. Any difference from dt_Old fails the
                // check.
                if (!_ShamsiDate.Check_Date_IS_Equal_Or_No(dt1_new.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".دریافت از تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Last test: the time of the stamp, checked through ShamsiDate.Check_Time. Only a
                // match on user, date and time reaches the true return below.
                if (!_ShamsiDate.Check_Time(dt1_new.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, @".دریافت از تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                return true;
            }
            catch (Exception ex)
            {
                // Any exception, including a missing row or column in dt_Old, shows its own
                // message text and counts as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }





        /// <summary>
        /// Same insert as Insert, but run through cmd1 and docommand1 with no connect or
        /// disconnect. The connection state belongs to whoever prepared cmd1, which lets several of
        /// these calls run in one sequence. Returns docommand1's result, or false if an exception
        /// occurs.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Daryaft_Tld(Number_Daryaft_Tld,
                                                ID_tbl_Send_Tld,
                                                Tedad_Daryaft_Tld,
                                                Dt_Daryaft_Tld,
                                                Dc_Daryaft_Tld,
                                                ID_tbl_Anbar,
                                                ID_tbl_S1,
                                                Dt_C_Daryaft_Tld,
                                                Tm_C_Daryaft_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Daryaft_Tld,
                                                @_ID_tbl_Send_Tld,
                                                @_Tedad_Daryaft_Tld,
                                                @_Dt_Daryaft_Tld,
                                                @_Dc_Daryaft_Tld,
                                                @_ID_tbl_Anbar,
                                                @_ID_tbl_S1,
                                                @_Dt_C_Daryaft_Tld,
                                                @_Tm_C_Daryaft_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_Number_Daryaft_Tld", System.Data.SqlDbType.Int).Value = _Number_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_Daryaft_Tld", System.Data.SqlDbType.Decimal).Value = _Tedad_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Dc_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Decimal).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Dt_C_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dt_C_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Tm_C_Daryaft_Tld;
                // The global ID_tbl_SalMaly is bound here too, so rows written inside a sequence
                // get the same value as rows written by Insert.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // The parameters are cleared on both the true and the false result, so the next
                // call on cmd1 starts empty.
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
            catch (Exception)
            {
                // Any exception is swallowed and reported only as false. The caller must check the
                // result to decide whether to go on with the sequence.
                return false;
            }
        }
        /// <summary>
        /// Same statement and same filter as Update, run on cmd1. Returns false when docommand1
        /// reports failure or an exception occurs.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Daryaft_Tld set ID_tbl_Send_Tld=@_ID_tbl_Send_Tld,
                                                Tedad_Daryaft_Tld=@_Tedad_Daryaft_Tld,
                                                Dt_Daryaft_Tld=@_Dt_Daryaft_Tld,
                                                Dc_Daryaft_Tld=@_Dc_Daryaft_Tld,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar,
                                                ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_Daryaft_Tld", System.Data.SqlDbType.Decimal).Value = _Tedad_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Dc_Daryaft_Tld", System.Data.SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", System.Data.SqlDbType.Decimal).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;

                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 version of Update_ID_tbl_S1. It also matches on ID_tbl_Daryaft_Tld alone.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Daryaft_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_S1", System.Data.SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;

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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 version of Update_Number. It sets Number_Daryaft_Tld for the row matched by
        /// ID_tbl_Daryaft_Tld only.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string query = @"update tbl_Daryaft_Tld set Number_Daryaft_Tld=@_Number_Daryaft_Tld where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld";

                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Number_Daryaft_Tld", System.Data.SqlDbType.Int).Value = _Number_Daryaft_Tld;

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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 version of Update_LastUp. It writes the stamp that Chek_AllReady_Updated compares,
        /// inside the caller's sequence of commands.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Daryaft_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                // The same first-row read of dtPermissionUser as Update_LastUp. If it throws here,
                // the catch below returns false before any statement runs.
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 version of Delete. It removes the row only when both the ID and the global
        /// ID_tbl_SalMaly match.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Daryaft_Tld where ID_tbl_Daryaft_Tld=@_ID_tbl_Daryaft_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";


                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs caller-built SQL through dataselect1 on cmd1, without opening or closing a
        /// connection, so reads can see the state of the caller's ongoing sequence. Unlike the
        /// write methods, it has no try/catch, so exceptions reach the caller.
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
