/*
 * Stores and edits rows of tbl_Ms, and can check whether a stored row still exists and still
 * carries the update stamps read earlier. One set of methods connects around cmd. A _Taransaction
 * set works on cmd1, never connects or disconnects, and reports success as a bool. Each row
 * carries creation stamps (Dt_C, Tm_C, ID_tbl_Users) and last-update stamps (Dt_Up, Tm_Up,
 * ID_tbl_Users_Up): Update_LastUp and its cmd1 counterpart rewrite the latter, and
 * Chek_AllReady_Updated compares them with a copy held by the caller. The inserts and stamp
 * updates take the year and user ids from GlobalVars, so the permission table there must hold at
 * least one row whose ID_tbl_Users parses as an int.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Hogog
{
    public class tbl_Ms_Class : DataLayer.DataAccessLayer
    {
        public Int64 _ID_tbl_Ms;
        public Int64 _N_Ms;
        public int _Mh;
        public string _Dt;
        public string _Dt_C;
        public string _Tm_C;
        /// <summary>
        /// 0 means no link: both inserts store SQL NULL for it instead of 0, while the
        /// Update_ID_tbl_PA1 methods write the value as given.
        /// </summary>
        public Int64 _ID_tbl_PA1 = 0;
        public Int32 _ID_tbl_SalMaly;
        public Int32 _ID_tbl_Users = 0;
        /// <summary>
        /// Empty strings and 0 by default, so an insert that leaves them untouched records no
        /// update yet. Chek_AllReady_Updated later accepts a stored ID_tbl_Users_Up of 0 or NULL
        /// without comparing.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public Int32 _ID_tbl_Users_Up = 0;

        public tbl_Ms_Class()
        {

        }

        /// <summary>
        /// Writes a new row with every column except the key. The year id and creating user come
        /// from GlobalVars, not from _ID_tbl_SalMaly or _ID_tbl_Users.
        /// </summary>
        public void Insert()
        {
            connect();

            string query = @"insert into tbl_Ms(N_Ms,
                                                Mh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Ms,
                                                @_Mh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_N_Ms", SqlDbType.BigInt).Value = _N_Ms;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;

            // A zero link id is sent as SqlInt64.Null, so the column is stored as NULL rather than
            // 0; any other value is passed as given.
            if (_ID_tbl_PA1 == 0)
            { cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlTypes.SqlInt64.Null); }

            else
            {
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            }
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // Parses the ID_tbl_Users column of the first row of the permission table. An empty
            // table throws at Rows[0], and a value that is not an integer throws in int.Parse;
            // both happen before the statement is sent.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Changes only Mh and Dt. The update stamps stay as they are and are written separately by
        /// Update_LastUp.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Ms set Mh=@_Mh,Dt=@_Dt
                                                where ID_tbl_Ms=@_ID_tbl_Ms";
            cmd.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = _ID_tbl_Ms;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Unlike Insert, a zero _ID_tbl_PA1 is written here as 0, not NULL.
        /// </summary>
        public void Update_ID_tbl_PA1()
        {
            connect();
            string query = @"update tbl_Ms set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Ms=@_ID_tbl_Ms";
            cmd.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = _ID_tbl_Ms;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the row as updated. Date and time come from _Dt_Up and _Tm_Up, but the user id is
        /// the current user from GlobalVars, so _ID_tbl_Users_Up is not read here.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Ms set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ms=@_ID_tbl_Ms";
            cmd.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.Int).Value = _ID_tbl_Ms;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose ID_tbl_Ms equals _ID_tbl_Ms.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Ms where ID_tbl_Ms=@_ID_tbl_Ms";
            cmd.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.Int).Value = _ID_tbl_Ms;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL on its own connection. Chek_AllReady_Updated relies on this to
        /// read the stored stamps.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();//gahdar dahi connection baz mikonad//

            dt = dataselect(query);//vared datatable ghadar datayab mishavad//

            cmd.Parameters.Clear();
            disconnect();//gahde dahi ra mibandad//

            return dt;
        }
        /// <summary>
        /// Returns true when the row keyed ID_tbl_Ms1 still exists and its update stamps match
        /// those in dt_Old. The first row of dt_Old must hold ID_tbl_Users_Up, Dt_Up and Tm_Up as
        /// read earlier. On a missing row or any mismatch it shows a message box and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_Ms1)
        {
            try
            {
                DataTable dt_new = new DataTable();
                ShamsiDate MyShamsiDate = new ShamsiDate();

                // This first query only tests existence. Zero rows means the row is no longer in
                // tbl_Ms, which is reported before any stamp is read.
                dt_new = select("select ID_tbl_Ms from tbl_Ms where ID_tbl_Ms=" + ID_tbl_Ms1);
                if (dt_new.Rows.Count.Equals(0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reads the stored stamps, which are compared field by field with dt_Old below.
                dt_new = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Ms where ID_tbl_Ms=" + ID_tbl_Ms1);

                // A NULL stamp reads back as an empty string and an unset one as "0". Either means
                // no update was recorded, so the row is accepted without looking at dt_Old. For
                // example, a stored NULL with dt_Old holding 5 returns true.
                if (dt_new.Rows[0]["ID_tbl_Users_Up"].ToString().Equals("") || dt_new.Rows[0]["ID_tbl_Users_Up"].ToString().Equals("0"))
                    return true;
                // The checks run user, then date, then time, and the first difference ends the
                // method. For example, dt_Old user 5 against stored 7 gives a message and false.
                // With both users at 5, a differing Dt_Up is caught by the date check next.
                if (!dt_new.Rows[0]["ID_tbl_Users_Up"].ToString().Equals(dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Dates are compared through ShamsiDate.Check_Date_IS_Equal_Or_No. A false result
                // is treated as a change.
                if (!MyShamsiDate.Check_Date_IS_Equal_Or_No(dt_new.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Times are compared through Check_Time. A false result is treated as a change.
                if (!MyShamsiDate.Check_Time(dt_new.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                return true;
            }
            catch (Exception ex)
            {
                // Errors, such as an empty dt_Old or a missing column, are shown as the exception
                // text and returned as false, so the caller handles them like a detected change.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }

        }//end Chek_AllReady_Updated
        //_____________________________________________________________
        //__________________________ در خصوص تراکنش ها ________________________
        //_____________________________________________________________
        public bool Insert_Taransaction()
        {
            // Builds the same row as Insert on cmd1 and sends it with docommand1, without touching
            // the connection. The GlobalVars lookups run inside the try, so an empty permission
            // table yields false here instead of an exception.
            try
            {
                string query = @"insert into tbl_Ms(N_Ms,
                                                Mh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Ms,
                                                @_Mh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_N_Ms", SqlDbType.BigInt).Value = _N_Ms;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;

                // As in Insert, a zero link id goes in as NULL.
                if (_ID_tbl_PA1 == 0)
                { cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlTypes.SqlInt64.Null); }

                else
                {
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                }
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                if(docommand1(query))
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


        }//end Insert_Taransaction

        /// <summary>
        /// Changes only Mh and Dt through cmd1. The stamps are written separately by
        /// Update_LastUp_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Ms set Mh=@_Mh,Dt=@_Dt
                                                where ID_tbl_Ms=@_ID_tbl_Ms";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = _ID_tbl_Ms;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;

                if(docommand1(query))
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


        }//End Update_Taransaction

        /// <summary>
        /// Writes _ID_tbl_PA1 as given, so 0 is stored as 0, not NULL as in the inserts.
        /// </summary>
        public bool Update_ID_tbl_PA1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Ms set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Ms=@_ID_tbl_Ms";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.BigInt).Value = _ID_tbl_Ms;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                if(docommand1(query))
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
            catch(Exception)
            {
                return false;
            }

        }//end Update_ID_tbl_PA1_Taransaction

        /// <summary>
        /// Writes the update stamp through cmd1. As in Update_LastUp, the user comes from
        /// GlobalVars, and a failed parse there is caught and returned as false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Ms set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ms=@_ID_tbl_Ms";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.Int).Value = _ID_tbl_Ms;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                
                if(docommand1(query))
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
            catch(Exception)
            {
                return false;
            }

        }//End Update_LastUp_Taransaction

        /// <summary>
        /// Deletes the row keyed by _ID_tbl_Ms through cmd1. False covers both a failed docommand1
        /// and any exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Ms where ID_tbl_Ms=@_ID_tbl_Ms";
                cmd1.Parameters.AddWithValue("_ID_tbl_Ms", SqlDbType.Int).Value = _ID_tbl_Ms;
                
                if(docommand1(query))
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
            catch(Exception)
            {
                return false;
            }

        }//end Delete_Taransaction

        /// <summary>
        /// Reads through dataselect1 on the caller's cmd1 with no connect or disconnect. It has no
        /// try/catch, so errors reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = dataselect1(query);//vared datatable ghadar datayab mishavad//

            cmd1.Parameters.Clear();

            return dt;


        }//end select_Taransaction
    }
}
