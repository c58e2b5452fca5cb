/*
 * Keeps rows of tbl_San in step with the public fields and checks for changes made elsewhere
 * before an edit is saved. Insert, the three updates, Delete and select each open a connection,
 * bind fields to parameters on cmd, run one statement, clear the parameters and disconnect. Their
 * _Taransaction twins do the same on cmd1 without touching the connection, and they return false
 * instead of throwing. Chek_AllReady_Updated compares the stored Dt_Up, Tm_Up and ID_tbl_Users_Up
 * with a snapshot the caller took earlier. Update_LastUp writes those same three columns, so
 * stamping a row after saving it lets a later check detect the change.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using DataLayer;

namespace ClassLayer.Hogog
{
    public class tbl_San_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. It selects the row for every update and delete.
        /// </summary>
        public long _ID_tbl_San;
        public string _DC;
        public string _Dt;
        public string _Dt_C;
        public string _Tm_C;
        /// <summary>
        /// Link column, written on insert and changed on its own by Update_ID_tbl_S1.
        /// </summary>
        public long _ID_tbl_S1;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users=0;
        /// <summary>
        /// With the defaults "", "" and 0, a fresh insert stores no last-update stamp, and
        /// Chek_AllReady_Updated treats that as nothing to compare.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Inserts one row with all ten columns. The creation date and time come from _Dt_C and
        /// _Tm_C exactly as the caller set them.
        /// </summary>
        public void Insert()
        {
            connect();

            string sql = @"insert into tbl_San(DC,Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_DC,@_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value=this._DC;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = this._Dt;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = this._Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = this._Tm_C;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = this._ID_tbl_S1;
            // The fiscal year and the creating user come from GlobalVars, not from _ID_tbl_SalMaly
            // or _ID_tbl_Users. dtPermissionUser must have a first row whose ID_tbl_Users parses
            // as an int, or this throws before the insert runs.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value =GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value =int.Parse( GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value =this._Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = this._ID_tbl_Users_Up;
              
            docommand(sql);

            // Clearing lets the shared cmd take the same parameter names on the next call.
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Changes only Dt and DC. The link, the creation stamp and the last-update stamp stay as
        /// they were.
        /// </summary>
        public void Update()
        {
            connect();
            string sql = "update tbl_San set Dt=@_Dt,DC=@_DC where ID_tbl_San=@_ID_tbl_San";

            cmd.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = this._ID_tbl_San;
            cmd.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = this._DC;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = this._Dt;
            
            docommand(sql);

            cmd.Parameters.Clear();

            disconnect();


        }
        public void Update_ID_tbl_S1()
        {
            connect();
            string sql = "update tbl_San set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_San=@_ID_tbl_San";

            cmd.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = this._ID_tbl_San;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = this._ID_tbl_S1;

            docommand(sql);

            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Stamps the row with _Dt_Up and _Tm_Up. The stored user always comes from the first row
        /// of dtPermissionUser, whatever _ID_tbl_Users_Up holds.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string sql = @"update tbl_San set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_San=@_ID_tbl_San";

            cmd.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.Int).Value = this._ID_tbl_San;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value =int.Parse( GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

             docommand(sql);

            cmd.Parameters.Clear();

            disconnect();

        }
        public void Delete()
        {
            connect();
            string sql = "delete tbl_San where ID_tbl_San=@_ID_tbl_San";

            cmd.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.Int).Value = this._ID_tbl_San;

            docommand(sql);

            cmd.Parameters.Clear();

            disconnect();

        }

        /// <summary>
        /// Runs the caller's SQL text as given and returns the result table; Chek_AllReady_Updated
        /// builds its queries through this method.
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
        /// Returns true when the stored row may be saved over: it exists, and either it has no
        /// update stamp or its user, date and time all match the first row of dt_Old. dt_Old must
        /// hold Dt_Up, Tm_Up and ID_tbl_Users_Up as they were when the caller loaded the row.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_San1)
        {
            try
            {
                ShamsiDate shamsiDate = new ShamsiDate();

                DataTable dt = new DataTable();

                dt = select("select ID_tbl_San from tbl_San where ID_tbl_San=" + ID_tbl_San1.ToString());

                // No row means the record was removed after it was loaded. A warning that another
                // form deleted it is shown, and false is returned.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره سنوات سالیانه پرسنل توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }

                // Reads the current stamp. If the row vanishes between the two selects, Rows[0]
                // throws and the catch returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_San where ID_tbl_San=" + ID_tbl_San1.ToString());

                // An empty or "0" user means the row was never stamped, so saving is allowed
                // without comparing. For example, a stored "" gives true even when dt_Old holds
                // "7".
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" ||
                    dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0" 
                        ) return true;

                // A different stamping user means another save happened after the snapshot. For
                // example, stored "5" against old "3" shows the edited-elsewhere warning and
                // returns false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره سنوات سالیانه پرسنل توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }

                // The user matches, so the dates are compared through ShamsiDate. Any mismatch it
                // reports counts as an edit made elsewhere.
                if (!shamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(),dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره سنوات سالیانه پرسنل توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }

                // Time is the last check. The method reaches true only when user, date and time
                // all match.
                if (!shamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(),dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره سنوات سالیانه پرسنل توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;

                }

                return true;

            }
            catch (Exception ex)
            {
                // Any failure, including a dt_Old with no rows or a missing column, is shown with
                // its own message and treated as a refusal.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;

            }

        }


        //Taransaction

        public bool Insert_Taransaction()
        {
            // Runs on cmd1 without connecting. Unlike Chek_AllReady_Updated, exceptions here show
            // nothing and simply become false.
            try
            {

                string sql = @"insert into tbl_San(DC,Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_DC,@_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = this._DC;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = this._Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = this._Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = this._Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = this._ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Uses the same GlobalVars sources as Insert. An empty dtPermissionUser lands in
                // the catch and yields false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = this._ID_tbl_Users_Up;

                // The bool from docommand1 is passed on, and the parameters are cleared on either
                // outcome so cmd1 can run the next statement.
                if (docommand1(sql))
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
        /// Transaction form of Update: it sets the same two columns and takes its result from
        /// docommand1.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string sql = "update tbl_San set Dt=@_Dt,DC=@_DC where ID_tbl_San=@_ID_tbl_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = this._ID_tbl_San;
                cmd1.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = this._DC;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = this._Dt;

                if (docommand1(sql))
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
        /// Transaction form of Update_ID_tbl_S1. Only the link column of the keyed row changes.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string sql = "update tbl_San set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_San=@_ID_tbl_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.BigInt).Value = this._ID_tbl_San;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = this._ID_tbl_S1;

                if (docommand1(sql))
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
        /// Transaction form of Update_LastUp. The stamping user again comes from dtPermissionUser,
        /// not from the field.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string sql = @"update tbl_San set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_San=@_ID_tbl_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.Int).Value = this._ID_tbl_San;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = this._Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = this._Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(sql))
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
        /// Removes the keyed row through cmd1. A missing row is not checked here, so the outcome
        /// rests on docommand1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string sql = "delete tbl_San where ID_tbl_San=@_ID_tbl_San";

                cmd1.Parameters.AddWithValue("_ID_tbl_San", SqlDbType.Int).Value = this._ID_tbl_San;

                if (docommand1(sql))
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
        /// Reads through cmd1 without connecting, so the query sees whatever connection cmd1
        /// already carries.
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
