/*
 * Keeps rows of tbl_Bazkh_Morkhs: it adds them, changes single columns, deletes them and reads
 * them through the inherited DataAccessLayer commands. Field values set by the caller feed the
 * write methods, which run on cmd1 via docommand1. The financial year and the acting user come
 * from GlobalVars, not from the fields. Dt_Up, Tm_Up and ID_tbl_Users_Up form an edit stamp.
 * Update_LastUp_Taransaction writes it, and Chek_AllReady_Updated compares the stored stamp with
 * one read earlier. That comparison stops an edit when another form has changed or removed the row
 * in the meantime.
 */
#region References

using DataLayer;
using System;
using System.Data;
using System.Data.SqlTypes;
using System.Linq;
using System.Windows.Forms;

#endregion

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Field-backed data access for tbl_Bazkh_Morkhs, plus a check that a row read earlier is still
    /// present and unchanged.
    /// </summary>
    public class tbl_Bazkh_Morkhs_Class : DataAccessLayer
    {
        #region Properties

        /// <summary>
        /// Primary key used by every update and delete here. Insert_Taransaction does not send it.
        /// </summary>
        public long _ID_tbl_Bazkh_Morkhs;

        public int _N_Bazkh_Morkhs;
        
        public int _Mh;
        
        public string _Dt_C;
        
        public string _Tm_C;
        
        public long _ID_tbl_S1;
        
        /// <summary>
        /// A value of 0 means no linked row. Insert_Taransaction stores it as NULL instead of 0.
        /// </summary>
        public long _ID_tbl_PA1;
        
        /// <summary>
        /// Insert_Taransaction does not read this field. It writes GlobalVars.Global_ID_tbl_SalMaly
        /// in its place.
        /// </summary>
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Insert_Taransaction does not read this field. It writes the ID_tbl_Users of the first
        /// row of GlobalVars.dtPermissionUser.
        /// </summary>
        public int _ID_tbl_Users = 0;

        /// <summary>
        /// The edit stamp starts as empty strings and user 0. Insert writes these defaults unless
        /// the caller changes them, and Chek_AllReady_Updated treats a stored user of 0 or empty as
        /// never edited.
        /// </summary>
        public string _Dt_Up = "";
        
        public string _Tm_Up = "";
        
        public int _ID_tbl_Users_Up = 0;

        #endregion

        #region Insert

        /// <summary>
        /// Inserts a new row. Creator and year come from GlobalVars, and the edit stamp is taken
        /// from the fields.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                #region cmd

                string query_main = @"insert into tbl_Bazkh_Morkhs(N_Bazkh_Morkhs,
                                                Mh,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Bazkh_Morkhs,
                                                @_Mh,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_N_Bazkh_Morkhs", SqlDbType.Int).Value = _N_Bazkh_Morkhs;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                // Turns 0 into a NULL of type bigint. For example, _ID_tbl_PA1 = 0 stores NULL,
                // while _ID_tbl_PA1 = 57 stores 57.
                if (_ID_tbl_PA1 == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // int.Parse needs dtPermissionUser to have a row with a numeric ID_tbl_Users. With
                // no row, or a non-numeric value, an exception is thrown, which the catch turns
                // into false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                #endregion

                // Clearing on both outcomes keeps these parameter names from carrying into the
                // next command built on cmd1.
                if (docommand1(query_main) == true)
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
                // Any failure in building or running the command comes back as false, with no
                // message.
                return false;
            }
        }

        #endregion

        #region Update

        /// <summary>
        /// Changes only ID_tbl_S1 of the row identified by _ID_tbl_Bazkh_Morkhs.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                #region cmd

                string query_main = @"update tbl_Bazkh_Morkhs set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Bazkh_Morkhs=@_ID_tbl_Bazkh_Morkhs";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bazkh_Morkhs", SqlDbType.BigInt).Value = _ID_tbl_Bazkh_Morkhs;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                #endregion

                if (docommand1(query_main) == true)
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
        /// Changes only ID_tbl_PA1. Unlike Insert_Taransaction, it sends a value of 0 as 0, not
        /// NULL.
        /// </summary>
        public bool Update_ID_tbl_PA1_Taransaction()
        {
            try
            {
                #region cmd

                string query_main = @"update tbl_Bazkh_Morkhs set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Bazkh_Morkhs=@_ID_tbl_Bazkh_Morkhs";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bazkh_Morkhs", SqlDbType.BigInt).Value = _ID_tbl_Bazkh_Morkhs;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

                #endregion

                if (docommand1(query_main) == true)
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
        /// Stamps the row with the caller's date and time and with the user from GlobalVars. That
        /// user becomes the ID_tbl_Users_Up that Chek_AllReady_Updated later compares.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                #region cmd

                string query_main = @"update tbl_Bazkh_Morkhs set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Bazkh_Morkhs=@_ID_tbl_Bazkh_Morkhs";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bazkh_Morkhs", SqlDbType.Int).Value = _ID_tbl_Bazkh_Morkhs;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                #endregion

                if (docommand1(query_main) == true)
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

        #endregion

        #region Delete

        /// <summary>
        /// Deletes the row with the key _ID_tbl_Bazkh_Morkhs. A caller can run
        /// Chek_AllReady_Updated first to confirm the row has not changed.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query_main = @"delete tbl_Bazkh_Morkhs where ID_tbl_Bazkh_Morkhs=@_ID_tbl_Bazkh_Morkhs";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bazkh_Morkhs", SqlDbType.Int).Value = _ID_tbl_Bazkh_Morkhs;

                if (docommand1(query_main) == true)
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

        #endregion

        #region Select

        /// <summary>
        /// Runs the query through dataselect1 on cmd1 without opening or closing a connection, then
        /// clears cmd1's parameters.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = base.dataselect1(query);

            cmd1.Parameters.Clear();

            return dt;
        }

        /// <summary>
        /// Opens the base connection, runs the query on cmd, clears cmd's parameters and
        /// disconnects. Chek_AllReady_Updated relies on this method for its reads.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();

            DataLayer.DataAccessLayer.connect();

            dt = base.dataselect(query);

            cmd.Parameters.Clear();

            base.disconnect();

            return dt;
        }

        #endregion

        #region Chek_AllReady_Updated

        /// <summary>
        /// Returns true only when the row with key ID_tbl_Bazkh_Morkhs1 still exists and its edit
        /// stamp matches row 0 of dt_Old. dt_Old must have Dt_Up, Tm_Up and ID_tbl_Users_Up and at
        /// least one row. On every false path a warning box is shown first.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Bazkh_Morkhs1)
        {
            try
            {
                ShamsiDate ShamsiDate = new ShamsiDate();
                DataTable DT_Look = new DataTable();

                #region Chek_No_Delete_Or_No
                // The key is a long, so appending it as text still yields a plain numeric literal
                // in the query.
                DT_Look = select("select ID_tbl_Bazkh_Morkhs from tbl_Bazkh_Morkhs where ID_tbl_Bazkh_Morkhs=" + ID_tbl_Bazkh_Morkhs1.ToString());

                // An empty result means the row was removed after dt_Old was read. The method then
                // warns and stops before any stamp comparison.
                if (DT_Look.Rows.Count > 0)
                {

                }
                else
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازخرید مرخصی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                    return false;
                }
                #endregion

                #region Chek_No_Updated_Or_No
                DT_Look = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Bazkh_Morkhs where ID_tbl_Bazkh_Morkhs=" + ID_tbl_Bazkh_Morkhs1.ToString());

                // A stored user of empty or "0" means no edit has been stamped since insert, so
                // the row counts as unchanged whatever dt_Old holds. For example, stored "0" and
                // old "3" gives true.
                if (DT_Look.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || DT_Look.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                {
                    return true;
                }

                // The user is compared as text first. For example, stored "5" against old "3"
                // fails here, before any date or time check.
                if (DT_Look.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازخرید مرخصی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                    return false;
                }

                // The dates go to ShamsiDate.Check_Date_IS_Equal_Or_No. A false result is treated
                // as an edit by someone else.
                if (!ShamsiDate.Check_Date_IS_Equal_Or_No(DT_Look.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازخرید مرخصی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                    return false;
                }

                // The last step compares times with ShamsiDate.Check_Time. The row passes only if
                // all three parts of the stamp agree.
                if (!ShamsiDate.Check_Time(DT_Look.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".بازخرید مرخصی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);

                    return false;
                }
                #endregion

                return true;
            }
            catch (Exception exc)
            {
                // An exception, for example from an empty dt_Old, is shown to the user and treated
                // as failure.
                FarsiMessageBox.MsgBox.ShowMessage(0, exc.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }

        #endregion
    }
}
