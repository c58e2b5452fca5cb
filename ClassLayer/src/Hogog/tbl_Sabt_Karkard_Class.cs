/*
 * Reads and writes rows of tbl_Sabt_Karkard through the inherited DataAccessLayer, copying the
 * public fields into SQL parameters at call time. One group of methods works on cmd and opens and
 * closes the connection itself with connect and disconnect. The _Taransaction group works on cmd1,
 * opens and closes nothing, and returns a success flag, so the caller must have cmd1 ready
 * beforehand. Chek_AllReady_Updated compares a row's stored last-update stamp (Dt_Up, Tm_Up,
 * ID_tbl_Users_Up) with a snapshot the caller read earlier, and Update_LastUp or
 * Update_LastUp_Taransaction write that stamp. Each method clears its command's parameters after
 * running so the shared command can be reused.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security.Cryptography;
using System.Windows.Forms;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// An instance carries one row's values in public fields; callers set the fields first and then
    /// call a method.
    /// </summary>
    public class tbl_Sabt_Karkard_Class : DataAccessLayer
    {
        /// <summary>
        /// Key for the WHERE clause of every update and delete here; neither insert method reads
        /// it.
        /// </summary>
        public long _ID_tbl_Sabt_Karkard;
        public long _N_Sabt_Karkard;
        /// <summary>
        /// _Dt and _Mh are the only columns that Update and Update_Taransaction change.
        /// </summary>
        public string _Dt;
        public int _Mh;
        /// <summary>
        /// Creation date and time are written only by the insert methods and never updated here.
        /// </summary>
        public string _Dt_C;
        public string _Tm_C;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users = 0 ;
        /// <summary>
        /// The stamp fields start empty and zero, so an insert that leaves them unset stores user
        /// 0, which Chek_AllReady_Updated treats as never updated and passes.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
  



        /// <summary>
        /// Opens the connection, binds all ten columns, runs the insert through docommand, then
        /// clears the parameters and disconnects.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = "insert into tbl_Sabt_Karkard(N_Sabt_Karkard,\r\n                                                Dt,\r\n                                                Mh,\r\n                                                Dt_C,\r\n                                                Tm_C,\r\n                                                ID_tbl_SalMaly,\r\n                                                ID_tbl_Users,\r\n                                                Dt_Up,\r\n                                                Tm_Up,\r\n                                                ID_tbl_Users_Up)\r\n                                                values(@_N_Sabt_Karkard,\r\n                                                @_Dt,\r\n                                                @_Mh,\r\n                                                @_Dt_C,\r\n                                                @_Tm_C,\r\n                                                @_ID_tbl_SalMaly,\r\n                                                @_ID_tbl_Users,\r\n                                                @_Dt_Up,\r\n                                                @_Tm_Up,\r\n                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_N_Sabt_Karkard", SqlDbType.BigInt).Value = _N_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            // The financial year and creating user come from GlobalVars rather than from
            // _ID_tbl_SalMaly and _ID_tbl_Users. The user ID is parsed from the first row of
            // dtPermissionUser, so that table must hold a row with a numeric ID_tbl_Users, or the
            // row lookup or int.Parse throws.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);

            // cmd is shared across calls; without clearing, the next method would add parameters
            // with the same names a second time.
            cmd.Parameters.Clear();

            disconnect();
        }


        /// <summary>
        /// Changes only the date and month of the row whose key is _ID_tbl_Sabt_Karkard; the update
        /// stamp is left alone and has to be written separately through Update_LastUp.
        /// </summary>
        public void Update()
        {

            connect();
            string query = "update tbl_Sabt_Karkard set Dt=@_Dt,Mh=@_Mh\r\n                                                where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";

            cmd.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = _ID_tbl_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        /// <summary>
        /// Records when and by whom the row was last changed. Date and time come from _Dt_Up and
        /// _Tm_Up, which the caller must set, while the user is the current user from GlobalVars,
        /// not _ID_tbl_Users_Up.
        /// </summary>
        public void Update_LastUp()
        {

            connect();
            string query = "update tbl_Sabt_Karkard set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up\r\n                                                where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";

            cmd.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.Int).Value = _ID_tbl_Sabt_Karkard;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }


        /// <summary>
        /// Removes the row whose key is _ID_tbl_Sabt_Karkard inside its own connect and disconnect.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete tbl_Sabt_Karkard where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";

            cmd.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.Int).Value = _ID_tbl_Sabt_Karkard;

            docommand(query);

            cmd.Parameters.Clear();

            disconnect();
        }

        /// <summary>
        /// Runs a caller-built SQL string unchanged, with no parameters, inside its own connect and
        /// disconnect, and returns the DataTable that dataselect produced.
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
        /// Checks whether a row changed since the caller read dt_Old, whose first row must hold
        /// ID_tbl_Users_Up, Dt_Up and Tm_Up. Returns true when no change is found. Returns false
        /// after showing a right-aligned exclamation message when the row is gone, its stamp
        /// differs, or anything throws.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Sabt_Karkard1)
        {
            try
            {
                ShamsiDate MyDate = new ShamsiDate();
                DataTable dt_New = new DataTable();
                // The key is a long concatenated into the text, so this select needs no
                // parameters.
                dt_New = select("select ID_tbl_Sabt_Karkard from tbl_Sabt_Karkard where ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1);
                // Zero rows means the record no longer exists, so the check fails before any stamp
                // is read.
                if (dt_New.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کارکرد ماه انتخاب شده توسط فرم دیگری حذف شده است",
                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                dt_New = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Sabt_Karkard where ID_tbl_Sabt_Karkard=" + ID_tbl_Sabt_Karkard1);


                // An empty stamp user (a database null becomes "" through ToString) or "0" means
                // the row was never stamped, so the check passes without looking at dt_Old at all.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;


                // The stamp is compared part by part: user, then date, then time, and the first
                // mismatch returns false. For example, old user "5" against new user "7" fails
                // here as plain strings before dates are looked at.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ثبت کارکرد ماه انتخاب شده توسط فرم دیگری ویرایش شده است"
                                            , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Dates and times go through ShamsiDate helpers rather than string equality; only
                // a true result counts as a match.
                if (MyDate.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) != true)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                             ".ثبت کارکرد ماه انتخاب شده توسط فرم دیگری ویرایش شده است",
                                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (MyDate.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) != true)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0,
                                    ".ثبت کارکرد ماه انتخاب شده توسط فرم دیگری ویرایش شده است",
                                            "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                            MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;

            }
            catch (Exception ex)
            {
                // Any exception, such as dt_Old having no rows or lacking a stamp column, shows
                // the exception text and returns false, the same result as a detected change.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message,
                                        "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }





        /// <summary>
        /// Same insert as Insert, but on cmd1 and without connect or disconnect, so it runs on
        /// whatever connection cmd1 already has. It returns docommand1's result, or false if
        /// anything throws; in that case the exception is discarded.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string query = "insert into tbl_Sabt_Karkard(N_Sabt_Karkard,\r\n                                                Dt,\r\n                                                Mh,\r\n                                                Dt_C,\r\n                                                Tm_C,\r\n                                                ID_tbl_SalMaly,\r\n                                                ID_tbl_Users,\r\n                                                Dt_Up,\r\n                                                Tm_Up,\r\n                                                ID_tbl_Users_Up)\r\n                                                values(@_N_Sabt_Karkard,\r\n                                                @_Dt,\r\n                                                @_Mh,\r\n                                                @_Dt_C,\r\n                                                @_Tm_C,\r\n                                                @_ID_tbl_SalMaly,\r\n                                                @_ID_tbl_Users,\r\n                                                @_Dt_Up,\r\n                                                @_Tm_Up,\r\n                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_N_Sabt_Karkard", SqlDbType.BigInt).Value = _N_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // As in Insert, the year and user come from GlobalVars, and dtPermissionUser must
                // have a first row with a numeric ID_tbl_Users.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


                // The parameters are cleared on both outcomes so a later command on cmd1 starts
                // with none.
                if (docommand1(query) == true)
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
        /// Changes date and month on cmd1 like Update, and reports docommand1's result, or false on
        /// any exception.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string query = "update tbl_Sabt_Karkard set Dt=@_Dt,Mh=@_Mh\r\n                                                where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";

                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.BigInt).Value = _ID_tbl_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;


                if (docommand1(query) == true)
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
        /// Writes the update stamp on cmd1 like Update_LastUp: date and time come from the fields,
        /// and the user comes from the current user in GlobalVars.
        /// </summary>
        public Boolean Update_LastUp_Taransaction()
        {

            try
            {
                string query = "update tbl_Sabt_Karkard set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up\r\n                                                where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";

                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.Int).Value = _ID_tbl_Sabt_Karkard;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // This user is the value a later Chek_AllReady_Updated compares against the
                // caller's snapshot.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(query) == true)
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
        /// Deletes by _ID_tbl_Sabt_Karkard on cmd1 and returns docommand1's result, or false on any
        /// exception.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Sabt_Karkard where ID_tbl_Sabt_Karkard=@_ID_tbl_Sabt_Karkard";

                cmd1.Parameters.AddWithValue("_ID_tbl_Sabt_Karkard", SqlDbType.Int).Value = _ID_tbl_Sabt_Karkard;

                if (docommand1(query) == true)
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
        /// Runs the caller's SQL through dataselect1 on cmd1 and leaves the connection to the
        /// caller. Clearing afterwards also drops any parameters the caller added to cmd1 before
        /// the call.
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
