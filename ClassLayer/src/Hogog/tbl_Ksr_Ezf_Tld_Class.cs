/*
 * Maps one row of tbl_Ksr_Ezf_Tld to public fields and offers two families of writes through the
 * inherited DataAccessLayer. Insert, Update, Update_LastUp, Delete and select connect and
 * disconnect around each statement on cmd. The _Taransaction methods use cmd1, docommand1 and
 * dataselect1 and never connect or disconnect, so the connection cmd1 relies on is set up and
 * ended outside them. Those methods report success as a bool rather than throwing. Update changes
 * only Dt, the stamp changes through Update_LastUp, and Chek_AllReady_Updated compares that stamp
 * with an earlier copy.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace ClassLayer.Hogog
{
    public class tbl_Ksr_Ezf_Tld_Class : DataAccessLayer
    {
        /// <summary>
        /// Key used by Update, Update_LastUp, Delete and their _Taransaction forms; neither insert
        /// binds or assigns it.
        /// </summary>
        public long _ID_tbl_Ksr_Ezf_Tld = 0;

        public long _N_Ksr_Ezf_Tld = 0;
        public int _Mh = 0;
        public string _Dt;
        public string _Dt_C;
        public string _Tm_C;
        /// <summary>
        /// Neither insert reads _ID_tbl_SalMaly or _ID_tbl_Users. Both bind
        /// GlobalVars.Global_ID_tbl_SalMaly and the logged-in user from GlobalVars.dtPermissionUser
        /// instead, so setting these fields does not change the stored row.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;
        public int _ID_tbl_Users = 0;
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Stores ten columns. _Dt, _Dt_C and _Tm_C have no default and stay null unless assigned.
        /// SqlClient treats a null parameter value as not supplied, so they must be set before the
        /// call.
        /// </summary>
        public void Insert()
        {
            connect();
            var q = @"insert into tbl_Ksr_Ezf_Tld(N_Ksr_Ezf_Tld,Mh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Ksr_Ezf_Tld,@_Mh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_N_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _N_Ksr_Ezf_Tld;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            // These two values come from global state. GlobalVars.dtPermissionUser needs a first
            // row whose ID_tbl_Users parses as an int, or the call throws before docommand runs.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(q);
            // Clearing lets the next method on this object bind the same parameter names on cmd
            // again without duplicates.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only Dt of the row keyed by _ID_tbl_Ksr_Ezf_Tld. N_Ksr_Ezf_Tld, Mh, the creation
        /// columns and the stamp stay as inserted.
        /// </summary>
        public void Update()
        {
            connect();
            var q = @"update tbl_Ksr_Ezf_Tld set Dt=@_Dt
                                                where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Ksr_Ezf_Tld;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes the stamp whose values Chek_AllReady_Updated later compares against a caller's
        /// copy. The user is always the logged-in one from GlobalVars.dtPermissionUser, never
        /// _ID_tbl_Users_Up.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            var q = @"update tbl_Ksr_Ezf_Tld set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.Int).Value = _ID_tbl_Ksr_Ezf_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes the row keyed by _ID_tbl_Ksr_Ezf_Tld, opening and closing its own connection.
        /// </summary>
        public void Delete()
        {
            connect();
            var q = @"delete tbl_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.Int).Value = _ID_tbl_Ksr_Ezf_Tld;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text as given on cmd. The Clear afterwards also drops any parameters
        /// added to cmd before the call.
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
        /// Confirms the row keyed by ID_tbl_Ksr_Ezf_Tld1 exists, then reads its stamp and accepts
        /// it outright when the user is empty or 0. Otherwise it requires the user, then the date
        /// via ShamsiDate, then the time to match the first row of dt_Old. Each mismatch shows a
        /// message and returns false, and so does any exception, such as dt_Old having no rows.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Ksr_Ezf_Tld1)
        {
            try
            {
                ShamsiDate date = new ShamsiDate();
                DataTable dt = new DataTable();
                dt = select(@"select ID_tbl_Ksr_Ezf_Tld from tbl_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=" + ID_tbl_Ksr_Ezf_Tld1.ToString());
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کسر تولید - اضافه تولید انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // This second read relies on the existence check above. A row removed in between
                // makes Rows[0] throw, which the catch turns into false.
                dt = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=" + ID_tbl_Ksr_Ezf_Tld1.ToString());

                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // Example: stored user 3 against old user 3 moves on to the date test, while
                // stored 3 against old 4 returns false without comparing the date or time.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کسر تولید - اضافه تولید انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (!date.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کسر تولید - اضافه تولید انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!date.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کسر تولید - اضافه تولید انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }



                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Uses the same statement and bindings as Insert, but on cmd1 and without connect or
        /// disconnect, so it runs on whatever connection cmd1 already has. The return value follows
        /// docommand1. An exception becomes false with no message, so the caller learns of a
        /// failure only from the result.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                var q = @"insert into tbl_Ksr_Ezf_Tld(N_Ksr_Ezf_Tld,Mh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Ksr_Ezf_Tld,@_Mh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_N_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _N_Ksr_Ezf_Tld;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Clearing on both the success and failure paths leaves cmd1 empty for the next
                // _Taransaction call on this object.
                if (docommand1(q) == true)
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
        /// Mirrors Update on cmd1, changing only Dt, and returns true only when docommand1 reports
        /// success.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                var q = @"update tbl_Ksr_Ezf_Tld set Dt=@_Dt
                                                where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.BigInt).Value = _ID_tbl_Ksr_Ezf_Tld;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                if (docommand1(q) == true)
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
        /// Stamps the row through cmd1. The user again comes from the first row of
        /// GlobalVars.dtPermissionUser, and a missing row or unparsable value lands in the catch
        /// and returns false rather than throwing.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                var q = @"update tbl_Ksr_Ezf_Tld set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.Int).Value = _ID_tbl_Ksr_Ezf_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(q) == true)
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
        /// Deletes the keyed row through cmd1. The boolean lets a caller running several steps on
        /// cmd1 stop at the first false.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                var q = @"delete tbl_Ksr_Ezf_Tld where ID_tbl_Ksr_Ezf_Tld=@_ID_tbl_Ksr_Ezf_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ksr_Ezf_Tld", SqlDbType.Int).Value = _ID_tbl_Ksr_Ezf_Tld;

                if (docommand1(q) == true)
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
        /// Reads through dataselect1 on cmd1 without opening or closing a connection, running the
        /// query text as given. Unlike the other _Taransaction methods it has no try block, so a
        /// failing query throws to the caller.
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
