/*
 * Stores and edits rows of tbl_BKH_Mkhs, and checks that a row has not been changed by someone
 * else before an edit is saved. The public fields act as the parameter set. A caller fills them,
 * then calls Insert, Update, Update_LastUp or Delete. Each of these opens the inherited
 * connection, binds values on the shared cmd, runs docommand, clears the parameters and
 * disconnects. Chek_AllReady_Updated uses select to compare the stored edit stamp with a snapshot
 * the caller read earlier.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Hogog
{
    public class tbl_BKH_Mkhs_Class : DataAccessLayer
    {
        #region Definition
        /// <summary>
        /// Row key that Update, Update_LastUp and Delete match on; Insert never writes it.
        /// </summary>
        public long  _ID_tbl_BKH_Mkhs;
        public int _Mh;
        /// <summary>
        /// _Dt_C and _Tm_C are written by Insert exactly as the caller sets them; nothing in this
        /// class fills them.
        /// </summary>
        public string  _Dt_C; 
        public string  _Tm_C; 
        /// <summary>
        /// Neither this field nor _ID_tbl_Users is read here, because Insert takes both values from
        /// GlobalVars instead.
        /// </summary>
        public int _ID_tbl_SalMaly ;
        public int _ID_tbl_Users = 0; 
        /// <summary>
        /// A fresh row gets these defaults (empty strings and 0) unless the caller changes them.
        /// Chek_AllReady_Updated treats an empty or 0 editor as never edited.
        /// </summary>
        public string  _Dt_Up = ""; 
        public string  _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        #endregion

        #region Methodes
        public void Insert()
        {
            connect();

            string _query = @"insert into tbl_BKH_Mkhs(Mh,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Mh,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // AddWithValue takes its second argument as the parameter value, so the SqlDbType
            // passed there is replaced at once by the .Value assignment.
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // GlobalVars.dtPermissionUser must have a first row whose ID_tbl_Users parses as an
            // int. Otherwise Rows[0] or int.Parse throws before the insert runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(_query);

            // cmd is the same object for every method on this instance, so parameters are cleared
            // after each command. Otherwise the next call would add the same names again.
            cmd.Parameters.Clear(); 
            disconnect();
        }
        public void Update()
        {
            connect();

            // Changes only Mh; the edit stamp is written separately by Update_LastUp.
            string _query = @"update tbl_BKH_Mkhs set Mh=@_Mh where ID_tbl_BKH_Mkhs=@_ID_tbl_BKH_Mkhs";
            
            cmd.Parameters.AddWithValue("_ID_tbl_BKH_Mkhs", SqlDbType.BigInt).Value = _ID_tbl_BKH_Mkhs;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            docommand(_query);

            cmd.Parameters.Clear(); 
            disconnect();
        }
        public void Update_LastUp()
        {
            connect();

            string _query = @"update tbl_BKH_Mkhs set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_BKH_Mkhs=@_ID_tbl_BKH_Mkhs";

            cmd.Parameters.AddWithValue("_ID_tbl_BKH_Mkhs", SqlDbType.Int).Value = _ID_tbl_BKH_Mkhs;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor recorded is the logged-in user from GlobalVars, while the date and time
            // come from _Dt_Up and _Tm_Up, which the caller must set first.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(_query);

            cmd.Parameters.Clear(); 
            disconnect();
        }
        public void Delete()
        {
            connect();

            string _query = @"delete tbl_BKH_Mkhs where ID_tbl_BKH_Mkhs=@_ID_tbl_BKH_Mkhs";

            cmd.Parameters.AddWithValue("_ID_tbl_BKH_Mkhs", SqlDbType.Int).Value = _ID_tbl_BKH_Mkhs;
            docommand(_query);

            cmd.Parameters.Clear(); 
            disconnect();
        }
        /// <summary>
        /// Wraps dataselect in its own connect and disconnect and returns the filled table; the
        /// query text runs as given.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable _dt = new DataTable();
            connect();
            _dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return _dt;
        }

        /// <summary>
        /// Returns true only when the row still exists and either has no recorded editor, or has
        /// the same editor, Dt_Up and Tm_Up as dt_Old. dt_Old is the row as the caller read it
        /// earlier. Each false path first shows a message, and any exception also ends in a message
        /// and false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_BKH_Mkhs1)
        {
            try
            {
                ShamsiDate _shamsiDate = new ShamsiDate();
                DataTable _dt = new DataTable();

                _dt = select("select ID_tbl_BKH_Mkhs from tbl_BKH_Mkhs where ID_tbl_BKH_Mkhs=" + ID_tbl_BKH_Mkhs1.ToString());
                // No rows means the record was deleted after dt_Old was read.
                if (_dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, @".باز خرید مرخصی انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // If the row disappears between this query and the one above, Rows[0] throws and
                // the catch returns false.
                _dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_BKH_Mkhs where ID_tbl_BKH_Mkhs=" + ID_tbl_BKH_Mkhs1.ToString());
                // A NULL column reads as "", so a row never stamped by Update_LastUp passes
                // whatever dt_Old holds.
                if (_dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || _dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;//هنوز هیچ کاربری ویرایش نکرده است

                // Example: dt_Old was read with editor 5 and the database now holds 7, so another
                // user saved in between and the method returns false.
                if (_dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, @".باز خرید مرخصی انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A matching editor is not enough, because the same user may have saved again
                // later. The stored date and then the time must also pass the ShamsiDate checks
                // against dt_Old.
                if (_shamsiDate.Check_Date_IS_Equal_Or_No(_dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, @".باز خرید مرخصی انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (_shamsiDate.Check_Time(_dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, @".باز خرید مرخصی انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception exp)
            {
                MsgBox.ShowMessage(0, exp.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
