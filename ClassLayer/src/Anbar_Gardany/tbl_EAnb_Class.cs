/*
 * Stores one row of tbl_EAnb in public fields and writes it with parameterized insert, update and
 * delete statements, in two families of methods. Insert, Update, Update_LastUp, Delete and select
 * each open the connection with connect, run on cmd, clear the parameters and call disconnect, so
 * each call stands on its own. The methods ending in _Taransaction, plus Update_ID_tbl_S1, run on
 * cmd1 through docommand1 or dataselect1, never open or close a connection, and report success as
 * a bool. Callers fill the fields before each call. Before an edit, Chek_AllReady_Updated compares
 * an earlier snapshot of the Dt_Up, Tm_Up and ID_tbl_Users_Up stamp with the row as it now stands.
 */
using System;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;
using DataLayer;

namespace ClassLayer.Anbar_Gardany
{
    /// <summary>
    /// Inherits connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1
    /// from DataAccessLayer. Every method reads the public fields at the moment it is called, so
    /// one instance can be refilled and reused for several rows.
    /// </summary>
    public class tbl_EAnb_Class : DataAccessLayer
    {
        //-----------------------------------
        //----------- Properties ------------
        //-----------------------------------

        public long _ID_tbl_EAnb;

        /// <summary>
        /// Written only by the two insert methods; neither update method changes N_EAnb once the
        /// row exists.
        /// </summary>
        public long _N_EAnb;

        /// <summary>
        /// Written by the inserts and by both update methods, together with _ID_tbl_Anbar_Mgsd,
        /// _Dc_EAnb and _Dt_EAnb.
        /// </summary>
        public int _ID_tbl_Anbar_Mbda;

        public int _ID_tbl_Anbar_Mgsd;

        public string _Dc_EAnb;

        public string _Dt_EAnb;

        /// <summary>
        /// _Dt_C_EAnb and _Tm_C_EAnb are written only at insert time, so they keep their first
        /// values through later updates.
        /// </summary>
        public string _Dt_C_EAnb;

        public string _Tm_C_EAnb;

        /// <summary>
        /// Only Insert_Taransaction and Update_ID_tbl_S1 send this value; the plain Insert leaves
        /// ID_tbl_S1 out of its column list.
        /// </summary>
        public long _ID_tbl_S1;

        /// <summary>
        /// No method in this class reads this field; the inserts send
        /// GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public int _ID_tbl_SalMaly;

        public long _ID_tbl_Users;

        /// <summary>
        /// Defaults to an empty string, so an insert that never sets _Dt_Up or _Tm_Up stores empty
        /// text in those columns.
        /// </summary>
        public string _Dt_Up = "";

        public string _Tm_Up = "";

        /// <summary>
        /// Defaults to 0. Chek_AllReady_Updated treats a stored 0 or an empty value as "no stamp
        /// yet" and lets the edit go ahead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;

        //-----------------------------------
        //----------- Method ----------------
        //-----------------------------------

        public void Insert()
        {
            // The connection is opened before cmd is filled, and docommand then runs the statement
            // on cmd.
            connect();

            // The key column ID_tbl_EAnb is not supplied, so the database assigns it. ID_tbl_S1 is
            // also absent here, unlike in Insert_Taransaction.
            string _cmd = @"insert into tbl_EAnb(N_EAnb,
                                                ID_tbl_Anbar_Mbda,
                                                ID_tbl_Anbar_Mgsd,
                                                Dc_EAnb,
                                                Dt_EAnb, 
                                                Dt_C_EAnb, 
                                                Tm_C_EAnb, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_N_EAnb,
                                                @_ID_tbl_Anbar_Mbda,
                                                @_ID_tbl_Anbar_Mgsd,
                                                @_Dc_EAnb,
                                                @_Dt_EAnb, 
                                                @_Dt_C_EAnb, 
                                                @_Tm_C_EAnb, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


            // AddWithValue takes the SqlDbType as the parameter's starting value, and .Value then
            // overwrites it. The parameter type therefore follows the CLR type of the field.
            cmd.Parameters.AddWithValue("_N_EAnb", SqlDbType.BigInt).Value = _N_EAnb;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Mbda", SqlDbType.Int).Value = _ID_tbl_Anbar_Mbda;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Mgsd", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Mgsd;
            cmd.Parameters.AddWithValue("_Dc_EAnb", SqlDbType.NVarChar).Value = _Dc_EAnb;
            cmd.Parameters.AddWithValue("_Dt_EAnb", SqlDbType.NVarChar).Value = _Dt_EAnb;
            cmd.Parameters.AddWithValue("_Dt_C_EAnb", SqlDbType.NVarChar).Value = _Dt_C_EAnb;
            cmd.Parameters.AddWithValue("_Tm_C_EAnb", SqlDbType.NVarChar).Value = _Tm_C_EAnb;
            // The fiscal-year id comes from the global setting, not from _ID_tbl_SalMaly.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


            docommand(_cmd);

            // cmd is shared by every method on this instance, so the parameters are cleared after
            // each use. Otherwise this call's parameters would ride along with the next statement.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Changes only the two Anbar ids, Dc_EAnb and Dt_EAnb for the row keyed by _ID_tbl_EAnb.
        /// The number, the creation stamp and the update stamp stay as they are; Update_LastUp
        /// stamps the row separately.
        /// </summary>
        public void Update()
        {
            connect();

            string _cmd = @"update tbl_EAnb set  ID_tbl_Anbar_Mbda=@_ID_tbl_Anbar_Mbda,
                                                ID_tbl_Anbar_Mgsd=@_ID_tbl_Anbar_Mgsd,
                                                Dc_EAnb=@_Dc_EAnb,
                                                Dt_EAnb=@_Dt_EAnb
                                                where ID_tbl_EAnb=@_ID_tbl_EAnb";

            cmd.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Mbda", SqlDbType.Int).Value = _ID_tbl_Anbar_Mbda;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Mgsd", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Mgsd;
            cmd.Parameters.AddWithValue("_Dc_EAnb", SqlDbType.NVarChar).Value = _Dc_EAnb;
            cmd.Parameters.AddWithValue("_Dt_EAnb", SqlDbType.NVarChar).Value = _Dt_EAnb;

            docommand(_cmd);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes _Dt_Up and _Tm_Up as supplied, but ignores the _ID_tbl_Users_Up field. The user
        /// id comes from the first row of GlobalVars.dtPermissionUser instead.
        /// </summary>
        public void Update_LastUp()
        {
            connect();

            string _cmd = @"update tbl_EAnb set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_EAnb=@_ID_tbl_EAnb";

            cmd.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // int.Parse throws if that cell is empty or not an integer; this method has no catch,
            // so the exception reaches the caller.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(_cmd);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row keyed by _ID_tbl_EAnb. A key that matches nothing deletes nothing and
        /// raises no error here.
        /// </summary>
        public void Delete()
        {
            connect();

            string _cmd = @"delete tbl_EAnb where ID_tbl_EAnb=@_ID_tbl_EAnb";

            cmd.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;

            docommand(_cmd);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's query text exactly as given, with no parameters, inside its own
        /// connect and disconnect.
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

        //--------Function-----------------

        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_EAnb1)
        {
            // Returns true only when the row still exists and its update stamp matches dt_Old, the
            // copy read before editing. When the row is gone or the stamp has changed, it shows a
            // message and returns false. Both reads filter by the global fiscal-year id as well as
            // the key.
            try
            {
                // ShamsiDate provides the date and time comparisons used below.
                ShamsiDate C_Date_Shamsi = new ShamsiDate();
                DataTable dt = new DataTable();

                //Check_Khode_Vojod
                dt = select("select ID_tbl_EAnb from tbl_EAnb where ID_tbl_EAnb=" + ID_tbl_EAnb1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row for this key and fiscal year: the message says the record was removed by
                // another form.
                if (dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, @".انتقال بین انبار توسط فرم دیگری حذف شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // A second read fetches the stamp. If the row disappears between the two queries,
                // Rows[0] throws and the catch returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_EAnb where ID_tbl_EAnb=" + ID_tbl_EAnb1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A current user id of "" or "0" means the row was never stamped, so the method
                // returns true without comparing dates. Example: the current row holds 0 and
                // dt_Old holds 5; the result is still true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // The user ids are compared as text. dt_Old must have a first row with this
                // column, or the exception path is taken. Example: current "7" against old "5"
                // gives false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, @".انتقال بین انبار توسط فرم دیگری ویرایش شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The user matched, so the stored dates are compared next through
                // Check_Date_IS_Equal_Or_No.
                if (C_Date_Shamsi.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, @".انتقال بین انبار توسط فرم دیگری ویرایش شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is checked last. The method returns true only when user, date and time
                // all agree.
                if (C_Date_Shamsi.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, @".انتقال بین انبار توسط فرم دیگری ویرایش شده است", @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                return true;
            }
            catch (Exception exc)
            {
                // Any exception shows its own message and returns false, so the caller gets the
                // same false as for a detected conflict.
                MsgBox.ShowMessage(0, exc.Message, @"خطا", @"تایید", @"بله", @"انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //-------New_Function_For_Transaction-----
        //متدهای تراکنش
        public bool Insert_Taransaction()
        {
            // Uses cmd1 and docommand1 without calling connect or disconnect, so it runs on
            // whatever connection state cmd1 already has. It returns docommand1's result.
            try
            {
                // Same columns as Insert, plus ID_tbl_S1.
                string _cmd = @"insert into tbl_EAnb(N_EAnb,
                                                ID_tbl_Anbar_Mbda,
                                                ID_tbl_Anbar_Mgsd,
                                                Dc_EAnb,
                                                Dt_EAnb, 
                                                Dt_C_EAnb, 
                                                Tm_C_EAnb, 
                                                ID_tbl_S1, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                values(@_N_EAnb,
                                                @_ID_tbl_Anbar_Mbda,
                                                @_ID_tbl_Anbar_Mgsd,
                                                @_Dc_EAnb,
                                                @_Dt_EAnb, 
                                                @_Dt_C_EAnb, 
                                                @_Tm_C_EAnb, 
                                                @_ID_tbl_S1, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


                cmd1.Parameters.AddWithValue("_N_EAnb", SqlDbType.BigInt).Value = _N_EAnb;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Mbda", SqlDbType.Int).Value = _ID_tbl_Anbar_Mbda;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Mgsd", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Mgsd;
                cmd1.Parameters.AddWithValue("_Dc_EAnb", SqlDbType.NVarChar).Value = _Dc_EAnb;
                cmd1.Parameters.AddWithValue("_Dt_EAnb", SqlDbType.NVarChar).Value = _Dt_EAnb;
                cmd1.Parameters.AddWithValue("_Dt_C_EAnb", SqlDbType.NVarChar).Value = _Dt_C_EAnb;
                cmd1.Parameters.AddWithValue("_Tm_C_EAnb", SqlDbType.NVarChar).Value = _Tm_C_EAnb;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


                // The parameters are cleared on both the success and the failure path, so the next
                // statement run on cmd1 starts empty.
                if (docommand1(_cmd))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;

            }
            catch (Exception)
            {
                // An exception becomes false with no message shown.
                return false;
            }
        }

        /// <summary>
        /// Changes the same four columns as Update, but on cmd1, and reports the result as a bool.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string _cmd = @"update tbl_EAnb set  ID_tbl_Anbar_Mbda=@_ID_tbl_Anbar_Mbda,
                                                ID_tbl_Anbar_Mgsd=@_ID_tbl_Anbar_Mgsd,
                                                Dc_EAnb=@_Dc_EAnb,
                                                Dt_EAnb=@_Dt_EAnb
                                                where ID_tbl_EAnb=@_ID_tbl_EAnb";

                cmd1.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Mbda", SqlDbType.Int).Value = _ID_tbl_Anbar_Mbda;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Mgsd", SqlDbType.BigInt).Value = _ID_tbl_Anbar_Mgsd;
                cmd1.Parameters.AddWithValue("_Dc_EAnb", SqlDbType.NVarChar).Value = _Dc_EAnb;
                cmd1.Parameters.AddWithValue("_Dt_EAnb", SqlDbType.NVarChar).Value = _Dt_EAnb;


                if (docommand1(_cmd))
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
        /// Sets only ID_tbl_S1 on the row keyed by _ID_tbl_EAnb, so the rest of the row keeps its
        /// values.
        /// </summary>
        public bool Update_ID_tbl_S1()
        {
            try
            {
                string _cmd = @"update tbl_EAnb set  ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_EAnb=@_ID_tbl_EAnb";

                cmd1.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;


                if (docommand1(_cmd))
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
        /// Like Update_LastUp, it ignores _ID_tbl_Users_Up and takes the user id from
        /// GlobalVars.dtPermissionUser. A parse failure lands in the catch and returns false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string _cmd = @"update tbl_EAnb set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_EAnb=@_ID_tbl_EAnb";

                cmd1.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(_cmd))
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
        /// Deletes by key on cmd1; the result is whatever docommand1 reports.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string _cmd = @"delete tbl_EAnb where ID_tbl_EAnb=@_ID_tbl_EAnb";

                cmd1.Parameters.AddWithValue("_ID_tbl_EAnb", SqlDbType.BigInt).Value = _ID_tbl_EAnb;

                if (docommand1(_cmd))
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
        /// Reads through dataselect1 without opening a connection. Unlike the other cmd1 methods it
        /// has no try block, so exceptions reach the caller.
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
