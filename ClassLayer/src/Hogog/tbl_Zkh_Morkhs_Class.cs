/*
 * Stores and changes rows of the tbl_Zkh_Morkhs table through a caller-filled set of public fields
 * that mirror its columns. The insert, update and delete methods ending in Taransaction each put
 * parameters on the inherited shared command cmd1, run it through docommand1, and then clear the
 * parameters. None of them calls connect or disconnect, whereas select opens and closes its own
 * connection around dataselect. Chek_AllReady_Updated uses select to compare a row's current
 * last-update stamp with a snapshot taken earlier, so an edit can be refused when the row has
 * changed or disappeared since.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataLayer;
using System.Windows.Forms;
namespace ClassLayer.Hogog
{
    public class tbl_Zkh_Morkhs_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key read by the two updates and by the delete. It must be set before calling any of
        /// them, since the default of 0 is sent as it stands.
        /// </summary>
        public long _ID_tbl_Zkh_Morkhs = 0;
        public int _N_Zkh_Morkhs = 0;
        public int _Mh = 0;
        /// <summary>
        /// Unlike the update stamp fields below, the creation date and time start as null and are
        /// sent as they are when the caller leaves them unset.
        /// </summary>
        public string _Dt_C;
        public string _Tm_C;
        public long _ID_tbl_S1 = 0;
        public int _ID_tbl_SalMaly = 0;
        public int _ID_tbl_Users = 0;
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
      
        /// <summary>
        /// Returns true only when docommand1 reports success. Any exception, such as an empty
        /// dtPermissionUser table, makes it return false instead of throwing.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string q1 = @"insert into tbl_Zkh_Morkhs(N_Zkh_Morkhs,
                                                Mh,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Zkh_Morkhs,
                                                @_Mh,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_N_Zkh_Morkhs", SqlDbType.Int).Value = _N_Zkh_Morkhs;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                // The fiscal-year and user columns are filled from GlobalVars rather than from
                // _ID_tbl_SalMaly and _ID_tbl_Users, so setting those two fields has no effect on
                // the inserted row.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // The parameters are cleared on both outcomes because cmd1 is shared by every
                // method of the class, and a name left behind would clash with the next
                // AddWithValue of the same name.
                if(docommand1(q1))
                    { cmd1.Parameters.Clear(); return true; }
                 else
                    { cmd1.Parameters.Clear(); return false; }

               

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Changes only the ID_tbl_S1 link of the row picked by _ID_tbl_Zkh_Morkhs. Its other
        /// columns and its update stamp stay as they were.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string q1 = @"update tbl_Zkh_Morkhs set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Zkh_Morkhs=@_ID_tbl_Zkh_Morkhs";
                cmd1.Parameters.AddWithValue("_ID_tbl_Zkh_Morkhs", SqlDbType.BigInt).Value = _ID_tbl_Zkh_Morkhs;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(q1))
                { cmd1.Parameters.Clear(); return true; }
                else
                { cmd1.Parameters.Clear(); return false; }

               

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Writes the last-update date, time and user. Chek_AllReady_Updated later compares these
        /// three columns against a snapshot, so this is the call that marks a row as edited.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string q1 = @"update tbl_Zkh_Morkhs set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Zkh_Morkhs=@_ID_tbl_Zkh_Morkhs";


                cmd1.Parameters.AddWithValue("_ID_tbl_Zkh_Morkhs", SqlDbType.Int).Value = _ID_tbl_Zkh_Morkhs;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The editing user comes from the first row of GlobalVars.dtPermissionUser, and
                // _ID_tbl_Users_Up is not read here.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value =  int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(q1))
                { cmd1.Parameters.Clear(); return true; }
                else
                { cmd1.Parameters.Clear(); return false; }

              

            }
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the row whose key equals _ID_tbl_Zkh_Morkhs and returns false if docommand1
        /// fails or throws.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string q1 = @"delete tbl_Zkh_Morkhs where ID_tbl_Zkh_Morkhs=@_ID_tbl_Zkh_Morkhs";
                cmd1.Parameters.AddWithValue("_ID_tbl_Zkh_Morkhs", SqlDbType.Int).Value = _ID_tbl_Zkh_Morkhs;
                if (docommand1(q1))
                { cmd1.Parameters.Clear(); return true; }
                else
                { cmd1.Parameters.Clear(); return false; }

               

            }
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the given query text through dataselect1 on the shared command without opening or
        /// closing a connection. It then clears cmd1's parameters so that later calls start with
        /// none.
        /// </summary>
        public System.Data.DataTable select_Taransaction(string query)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        /// <summary>
        /// Unlike select_Taransaction, this opens the connection first and closes it after reading,
        /// using cmd rather than cmd1.
        /// </summary>
        public System.Data.DataTable select(string query)
        {

            System.Data.DataTable dt = new System.Data.DataTable();
            DataAccessLayer.connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
      
        /// <summary>
        /// Takes dt_Old, a snapshot whose first row holds Dt_Up, Tm_Up and ID_tbl_Users_Up read
        /// before editing, and returns true only if the stored row still exists and matches it. For
        /// example, if the snapshot holds user 5 and the table now holds user 7, a warning is shown
        /// and false comes back.
        /// </summary>
        public bool Chek_AllReady_Updated(System.Data.DataTable dt_Old, long ID_tbl_Zkh_Morkhs1)
        {
            try
            {
                ShamsiDate _s = new ShamsiDate();
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = select("select ID_tbl_Zkh_Morkhs from tbl_Zkh_Morkhs where ID_tbl_Zkh_Morkhs=" + ID_tbl_Zkh_Morkhs1.ToString());
                // If the row is no longer found, the user is warned and false is returned before
                // any column is read.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره مرخصی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Zkh_Morkhs where ID_tbl_Zkh_Morkhs=" + ID_tbl_Zkh_Morkhs1.ToString());
                // An empty or "0" update user means the stored row has no update stamp, so the
                // method accepts it without comparing it to the snapshot at all.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره مرخصی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                // The user, date and time are checked in that order through ShamsiDate helpers,
                // and each mismatch shows the same warning. The first mismatch returns false, so
                // the later checks are skipped.
                if (_s.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره مرخصی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                if (_s.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ذخیره مرخصی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", System.Windows.Forms.MessageBoxButtons.OK, System.Windows.Forms.MessageBoxIcon.Warning, System.Windows.Forms.MessageBoxDefaultButton.Button1, System.Windows.Forms.MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
