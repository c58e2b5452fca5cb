/*
 * Maps rows of tbl_Haz_STld_Sofaresh to public fields and writes them back through SQL commands
 * inherited from DataAccessLayer. Callers fill the fields and then call one method. That method
 * binds the fields it needs as parameters, runs the command and clears the parameters again. The
 * plain methods open and close a connection around a single command on cmd. The _Taransaction
 * variants run on cmd1 without opening or closing anything, and report the outcome as a bool.
 * Chek_AllReady_Updated compares the last-update stamp of a row read earlier with the stored one,
 * so a form can learn whether the record was deleted or re-stamped in the meantime.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using FarsiMessageBox;
using DataLayer;

namespace ClassLayer.Tolid
{
    /// <summary>
    /// One instance can serve several calls in a row, since no method resets the fields; each call
    /// sends whatever values the fields hold at that moment.
    /// </summary>
    public class tbl_Haz_STld_Sofaresh_Class : DataAccessLayer
    {
        /// <summary>
        /// Key used by every single-row update and delete. Insert neither sends this column nor
        /// reads the new key back, so after Insert this field keeps whatever value it had before.
        /// </summary>
        public long _ID_tbl_Haz_STld_Sofaresh = 0;
        public string _Dc = "";
        public string _Dt = "";
        /// <summary>
        /// Written by Insert and afterwards changed only through Update_ID_tbl_S1 or its
        /// _Taransaction variant, because Update leaves this column alone.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        /// <summary>
        /// Also the filter for Delete_By_ID_tbl_Send_Tld_Sofaresh, which removes every row sharing
        /// this value.
        /// </summary>
        public long _ID_tbl_Send_Tld_Sofaresh = 0;
        public bool _chkMA = false;
        public double _Mblg_MA = 0;
        public long _ID_tbl_Sarfasl_MA = 0;
        public int _ID_tbl_SalMaly = 0;
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Only Insert writes this column; no update method in this class touches it again.
        /// </summary>
        public bool _Trns_F_Old = false;
        /// <summary>
        /// _Dt_Up, _Tm_Up and _ID_tbl_Users_Up make up the last-update stamp that
        /// Chek_AllReady_Updated compares. Update_LastUp takes the date and time from these fields,
        /// but it takes the user ID from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        //*************************
        public void Insert()
        {
            // connect() runs before any parameter is bound, and disconnect() runs after the
            // parameters are cleared, so each plain method is a complete round trip of its own.
            connect();
            // Every column except the key is written. The parameters below are added in a
            // different order from this list, which does not matter because SqlClient matches
            // parameters by name.
            string query = @"insert into tbl_Haz_STld_Sofaresh(Dc,
                                                 Dt,
                                                 ID_tbl_S1, 
                                                 ID_tbl_Send_Tld_Sofaresh, 
                                                 chkMA,
                                                 Mblg_MA,
                                                 ID_tbl_Sarfasl_MA,
                                                 ID_tbl_SalMaly,
                                                 ID_tbl_Users,
                                                 Trns_F_Old,
                                                 Dt_Up,
                                                 Tm_Up,
                                                 ID_tbl_Users_Up)
                                                 values(@_Dc,
                                                 @_Dt,
                                                 @_ID_tbl_S1, 
                                                 @_ID_tbl_Send_Tld_Sofaresh, 
                                                 @_chkMA,
                                                 @_Mblg_MA,
                                                 @_ID_tbl_Sarfasl_MA,
                                                 @_ID_tbl_SalMaly,
                                                 @_ID_tbl_Users,
                                                 @_Trns_F_Old,
                                                 @_Dt_Up,
                                                 @_Tm_Up,
                                                 @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_chkMA", SqlDbType.Bit).Value = _chkMA;
            cmd.Parameters.AddWithValue("_Mblg_MA", SqlDbType.Decimal).Value = _Mblg_MA;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl_MA", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl_MA;
            // The year is taken from GlobalVars.Global_ID_tbl_SalMaly at call time, so the row
            // gets whatever value that global holds when Insert runs.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            cmd.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
            docommand(query);
            // cmd is shared by all methods of this object. Without this clear, the next call would
            // add the same names again and send duplicate parameters.
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Update()
        {
            connect();
            // Rewrites only Dc, Dt, ID_tbl_Send_Tld_Sofaresh, chkMA, Mblg_MA and
            // ID_tbl_Sarfasl_MA. ID_tbl_S1 and the last-update stamp need their own methods.
            // ID_tbl_SalMaly, ID_tbl_Users and Trns_F_Old keep the values written at insert.
            string query = @"update tbl_Haz_STld_Sofaresh set Dc=@_Dc,
                                                 Dt=@_Dt,
                                                 ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh, 
                                                 chkMA=@_chkMA,
                                                 Mblg_MA=@_Mblg_MA,
                                                 ID_tbl_Sarfasl_MA=@_ID_tbl_Sarfasl_MA
                                                 where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_chkMA", SqlDbType.Bit).Value = _chkMA;
            cmd.Parameters.AddWithValue("_Mblg_MA", SqlDbType.Decimal).Value = _Mblg_MA;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarfasl_MA", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl_MA;
            // If the key matches no row, the UPDATE simply changes nothing.
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Update_ID_tbl_S1()
        {
            connect();
            // Changes ID_tbl_S1 alone on the row with this key; every other field of the instance
            // is ignored here.
            string query = @"update tbl_Haz_STld_Sofaresh set  ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Update_LastUp()
        {
            connect();
            // The date and time are written exactly as the caller set them. A later
            // Chek_AllReady_Updated compares against these stored values.
            string query = @"update tbl_Haz_STld_Sofaresh set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user ID is parsed from the first row of GlobalVars.dtPermissionUser, so
            // _ID_tbl_Users_Up plays no part. An empty table or a non-numeric value throws before
            // the command runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Delete()
        {
            connect();
            // Deletes the rows whose key equals _ID_tbl_Haz_STld_Sofaresh; a key that matches
            // nothing deletes nothing.
            string query = @"delete tbl_Haz_STld_Sofaresh where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //***************************
        public void Delete_By_ID_tbl_Send_Tld_Sofaresh()
        {
            connect();
            // Deletes every row tied to _ID_tbl_Send_Tld_Sofaresh, which may be none, one or many,
            // whatever _ID_tbl_Haz_STld_Sofaresh holds.
            string query = @"delete tbl_Haz_STld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        //**********************
        public DataTable select(string query)
        {
            // Runs the caller's query text as given, with no parameters bound, and returns the
            // table dataselect fills. Clearing afterwards also drops any parameters a caller had
            // left on cmd.
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        //**********************
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Haz_STld_Sofaresh1)
        {
            // Returns true when the stored row still carries the stamp seen in dt_Old, so the
            // caller may go on saving. dt_Old must be a table read earlier that has
            // ID_tbl_Users_Up, Dt_Up and Tm_Up in its first row.
            try
            {
                ShamsiDate shamsidate = new ShamsiDate();
                DataTable dt = new DataTable();
                // This first query only tests whether the row exists. If it does not, a warning is
                // shown and false is returned before any stamp is read.
                dt = select("select ID_tbl_Haz_STld_Sofaresh from tbl_Haz_STld_Sofaresh where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                if (dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".ثبت هزینه برای ارسال به تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reads the stamp in a second query. If the row disappears between the two
                // queries, Rows[0] throws and the catch returns false with the exception text.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Haz_STld_Sofaresh where ID_tbl_Haz_STld_Sofaresh=" + ID_tbl_Haz_STld_Sofaresh1.ToString());
                // A stored user of "" (which is how a NULL column reads) or "0" is accepted at
                // once, without looking at dt_Old. Example: the row holds "0" and dt_Old holds
                // "12", so the method returns true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // The checks run in order: user, then date, then time, and the first mismatch
                // warns and returns false. Example: dt_Old holds user "5" but the row now holds
                // "7", so false is returned even if date and time still match.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".ثبت هزینه برای ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // Date and time are compared through ShamsiDate; a false result from either check
                // is treated as a changed row.
                if (!shamsidate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".ثبت هزینه برای ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!shamsidate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".ثبت هزینه برای ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception erro)
            {
                MsgBox.ShowMessage(0, erro.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
        //Transaction
        public bool Insert_Taransaction()
        {
            try
            {
                // Same insert as Insert, but run through cmd1 and docommand1 with no connect or
                // disconnect, so cmd1 must already be usable when this is called. The bool from
                // docommand1 is passed on, and any exception becomes false.
                string query = @"insert into tbl_Haz_STld_Sofaresh(Dc,
                                                 Dt,
                                                 ID_tbl_S1, 
                                                 ID_tbl_Send_Tld_Sofaresh, 
                                                 chkMA,
                                                 Mblg_MA,
                                                 ID_tbl_Sarfasl_MA,
                                                 ID_tbl_SalMaly,
                                                 ID_tbl_Users,
                                                 Trns_F_Old,
                                                 Dt_Up,
                                                 Tm_Up,
                                                 ID_tbl_Users_Up)
                                                 values(@_Dc,
                                                 @_Dt,
                                                 @_ID_tbl_S1, 
                                                 @_ID_tbl_Send_Tld_Sofaresh, 
                                                 @_chkMA,
                                                 @_Mblg_MA,
                                                 @_ID_tbl_Sarfasl_MA,
                                                 @_ID_tbl_SalMaly,
                                                 @_ID_tbl_Users,
                                                 @_Trns_F_Old,
                                                 @_Dt_Up,
                                                 @_Tm_Up,
                                                 @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_chkMA", SqlDbType.Bit).Value = _chkMA;
                cmd1.Parameters.AddWithValue("_Mblg_MA", SqlDbType.Decimal).Value = _Mblg_MA;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl_MA", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl_MA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                cmd1.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
                // The parameters are cleared on both outcomes, so the next _Taransaction call on
                // cmd1 starts with an empty collection.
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
            catch (Exception)
            {
                return false;
            }
        }
        //***************************
        public bool Update_Taransaction()
        {
            try
            {
                // Same column set as Update, run on cmd1; returns docommand1's result, or false on
                // any exception.
                string query = @"update tbl_Haz_STld_Sofaresh set Dc=@_Dc,
                                                 Dt=@_Dt,
                                                 ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh, 
                                                 chkMA=@_chkMA,
                                                 Mblg_MA=@_Mblg_MA,
                                                 ID_tbl_Sarfasl_MA=@_ID_tbl_Sarfasl_MA
                                                 where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_Dc", SqlDbType.NVarChar).Value = _Dc;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_chkMA", SqlDbType.Bit).Value = _chkMA;
                cmd1.Parameters.AddWithValue("_Mblg_MA", SqlDbType.Decimal).Value = _Mblg_MA;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarfasl_MA", SqlDbType.BigInt).Value = _ID_tbl_Sarfasl_MA;
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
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
            catch (Exception)
            {
                return false;
            }
        }
        //***************************
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                // cmd1 counterpart of Update_ID_tbl_S1, touching only ID_tbl_S1.
                string query = @"update tbl_Haz_STld_Sofaresh set  ID_tbl_S1=@_ID_tbl_S1
                                                where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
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
            catch (Exception)
            {
                return false;
            }
        }
        //***************************
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Haz_STld_Sofaresh set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // As in Update_LastUp, the user ID comes from GlobalVars.dtPermissionUser. Here an
                // empty table or a parse failure lands in the catch and returns false instead of
                // escaping.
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
            catch (Exception)
            {
                return false;
            }
        }
        //***************************
        public bool Delete_Taransaction()
        {
            try
            {
                // cmd1 counterpart of Delete; a key that matches no row still reaches docommand1
                // normally.
                string query = @"delete tbl_Haz_STld_Sofaresh where ID_tbl_Haz_STld_Sofaresh=@_ID_tbl_Haz_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Haz_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Haz_STld_Sofaresh;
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
            catch (Exception)
            {
                return false;
            }
        }
        //***************************
        public bool Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction()
        {
            try
            {
                // cmd1 counterpart of Delete_By_ID_tbl_Send_Tld_Sofaresh, removing every row with
                // this value.
                string query = @"delete tbl_Haz_STld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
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
            catch (Exception)
            {
                return false;
            }
        }
        //**********************
        public DataTable select_Taransaction(string query)
        {
            // Reads through dataselect1 on cmd1 without opening or closing a connection, like the
            // other _Taransaction methods. Unlike them it has no try/catch, so errors reach the
            // caller.
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        //**********************
    }
}
