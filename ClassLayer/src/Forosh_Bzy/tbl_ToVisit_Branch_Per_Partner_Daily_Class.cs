/*
 * Stores daily visit assignments that tie a _ID_tbl_Bzy, a date range, a _ID_tbl_TarafHesab and a
 * _ID_tbl_Partner_Branch together, plus last-update stamps. Writers run on the inherited cmd1 via
 * docommand1 and clear its parameters after it returns. Reads either run on cmd between connect
 * and disconnect, or on cmd1 as is. Chek_AllReady_Updated guards edits: a caller keeps the row's
 * Dt_Up, Tm_Up and ID_tbl_Users_Up as read earlier, asks this method whether the stored values
 * still match, and only then proceeds, typically stamping new values with
 * Update_LastUp_Taransaction. The filters on both the stamp update and the check also require the
 * global ID_tbl_SalMaly, so rows from another ID_tbl_SalMaly are treated as missing.
 */
using System;
using System.Data;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Forosh_Bzy
{
    public class tbl_ToVisit_Branch_Per_Partner_Daily_Class : DataLayer.DataAccessLayer
    {
        public long _ID_tbl_ToVisit_Branch_Per_Partner_Daily = 0;
        public long _ID_tbl_Bzy = 0;
        /// <summary>
        /// Date bounds are stored and compared as text. Delete_All_Taransaction matches them by
        /// exact string equality, so they must be formatted the same way as when they were
        /// inserted.
        /// </summary>
        public string _Date1_Defenition;
        public string _Date2_Defenition;
        public long _ID_tbl_TarafHesab = 0;
        public long _ID_tbl_Partner_Branch = 0;
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Date, time and user of the last update. Chek_AllReady_Updated compares these to detect a
        /// concurrent edit.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Inserts one assignment row with all nine fields, including the initial update stamps,
        /// and returns docommand1's result.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                String strCmd = @"insert into tbl_ToVisit_Branch_Per_Partner_Daily(ID_tbl_Bzy,
                                                  Date1_Defenition,
                                                  Date2_Defenition,
                                                  ID_tbl_TarafHesab,
                                                  ID_tbl_Partner_Branch,
                                                  ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                  values(@_ID_tbl_Bzy,
                                                  @_Date1_Defenition,
                                                  @_Date2_Defenition,
                                                  @_ID_tbl_TarafHesab,
                                                  @_ID_tbl_Partner_Branch,
                                                  @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = this._ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Date1_Defenition", SqlDbType.NVarChar).Value = this._Date1_Defenition;
                cmd1.Parameters.AddWithValue("_Date2_Defenition", SqlDbType.NVarChar).Value = this._Date2_Defenition;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = this._ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", SqlDbType.BigInt).Value = this._ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = this._ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = this._ID_tbl_Users_Up;

                if (this.docommand1(strCmd))
                {
                    // Clearing on both paths keeps the shared cmd1 free of this call's parameters
                    // before the next method adds its own.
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
                // Any exception, for instance from a null date string, becomes false with no
                // message.
                return false;
            }
        }

        /// <summary>
        /// Refreshes only the last-update stamp of one row, restricted to the current
        /// GlobalVars.Global_ID_tbl_SalMaly. The user is taken from the first row of
        /// GlobalVars.dtPermissionUser rather than from _ID_tbl_Users_Up. If that table is empty or
        /// its ID_tbl_Users value is not an integer, Rows[0] or Int32.Parse throws and the method
        /// returns false.
        /// </summary>
        public Boolean Update_LastUp_Taransaction()
        {
            try
            {
                String strCmd = @"update tbl_ToVisit_Branch_Per_Partner_Daily set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_ToVisit_Branch_Per_Partner_Daily=@_ID_tbl_ToVisit_Branch_Per_Partner_Daily AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_ToVisit_Branch_Per_Partner_Daily", SqlDbType.BigInt).Value = this._ID_tbl_ToVisit_Branch_Per_Partner_Daily;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (this.docommand1(strCmd))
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
        /// Removes a single assignment by its key, with no ID_tbl_SalMaly filter.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                String strCmd = @"delete tbl_ToVisit_Branch_Per_Partner_Daily where ID_tbl_ToVisit_Branch_Per_Partner_Daily=@_ID_tbl_ToVisit_Branch_Per_Partner_Daily";

                cmd1.Parameters.AddWithValue("_ID_tbl_ToVisit_Branch_Per_Partner_Daily", SqlDbType.BigInt).Value = this._ID_tbl_ToVisit_Branch_Per_Partner_Daily;

                if (this.docommand1(strCmd))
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
        /// Deletes every assignment of one _ID_tbl_Bzy whose two date strings both match exactly.
        /// For example, _ID_tbl_Bzy 3 with the range 1402/01/01 to 1402/01/31 removes all partner
        /// rows defined for that range in one statement.
        /// </summary>
        public Boolean Delete_All_Taransaction()
        {
            try
            {
                String strCmd = @"delete tbl_ToVisit_Branch_Per_Partner_Daily where ID_tbl_Bzy=@_ID_tbl_Bzy
                                                                                   and Date1_Defenition=@_Date1_Defenition
                                                                                   and Date2_Defenition=@_Date2_Defenition";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", SqlDbType.BigInt).Value = this._ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Date1_Defenition", SqlDbType.NVarChar).Value = this._Date1_Defenition;
                cmd1.Parameters.AddWithValue("_Date2_Defenition", SqlDbType.NVarChar).Value = this._Date2_Defenition;

                if (this.docommand1(strCmd))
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
        /// Reads on cmd1 through dataselect1 without connect or disconnect, then clears cmd1's
        /// parameters.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

        /// <summary>
        /// Opens the connection, reads through dataselect on cmd, clears its parameters and
        /// disconnects. Chek_AllReady_Updated uses this method for both of its lookups.
        /// </summary>
        public DataTable select(String query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Optimistic concurrency check against a snapshot. dt_Old must hold, in its first row, the
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up read when the form loaded the row. The method returns
        /// false with a warning if the row is gone or its stamp changed, and true if the row was
        /// never stamped or the stamp is unchanged. Example: if the stored user is 7 and the
        /// snapshot user is 5, it warns and returns false.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_ToVisit_Branch_Per_Partner_Daily)
        {
            try
            {
                ShamsiDate date = new ShamsiDate();
                DataTable dt = new DataTable();
                // The first query only tests existence within the current ID_tbl_SalMaly. Zero
                // rows means another form deleted the record.
                dt = this.select("select ID_tbl_ToVisit_Branch_Per_Partner_Daily from tbl_ToVisit_Branch_Per_Partner_Daily where ID_tbl_ToVisit_Branch_Per_Partner_Daily=" + ID_tbl_ToVisit_Branch_Per_Partner_Daily.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dt.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر مورد نظر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The second query re-reads the stamp. If the row is deleted between the two
                // queries, Rows[0] throws, and the catch below shows the exception message and
                // returns false.
                dt = this.select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_ToVisit_Branch_Per_Partner_Daily where ID_tbl_ToVisit_Branch_Per_Partner_Daily=" + ID_tbl_ToVisit_Branch_Per_Partner_Daily.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A NULL or 0 stored user means the row has never been stamped. There is nothing
                // to compare, so the edit is allowed.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // The user ids are compared as text, so the check fails only when the ids differ
                // as strings.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر مورد نظر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The dates are compared with ShamsiDate.Check_Date_IS_Equal_Or_No. A false result
                // is treated as a concurrent edit.
                if (!date.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر مورد نظر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Check_Time returning false for the stored and snapshot times is likewise treated
                // as a concurrent edit. The check reaches this point only when both the user and
                // the date matched.
                if (!date.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مسیر مورد نظر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception b)
            {
                // Reached for errors such as an empty dt_Old or a failed query. The raw exception
                // message is shown, and false blocks the edit.
                FarsiMessageBox.MsgBox.ShowMessage(0, b.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
