/*
 * Writes and reads rows of tbl_Masraf through public fields. Every write goes through cmd1 and
 * docommand1 and returns a bool, with no connect or disconnect call. Besides the full insert and
 * update, two narrow updates exist: one sets only ID_tbl_S1, and one sets only the update stamp
 * Dt_Up, Tm_Up and ID_tbl_Users_Up. Chek_AllReady_Updated reads that stamp back through the
 * connecting select and compares it with a snapshot the caller took earlier. It shows a
 * FarsiMessageBox warning and returns false when the row is gone or the stamp differs. Only the
 * insert and Update_LastUp_Taransaction write the stamp, so only edits followed by the latter are
 * seen by the check.
 */
using System.Data;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Anbar_Gardany
{
    public class tbl_Masraf_Class : DataAccessLayer
    {

        public long _ID_tbl_Masraf;
        public long _N_Masraf;
        public string _Cd_Moen_Masraf;
        public string _Cd_Tafsl_Masraf;
        public string _Name_tbl_Hesab_Masraf;
        public long _ID_tbl_Hesab_Masraf;
        public string _Dc_Masraf;
        public string _Dt_Masraf;
        /// <summary>
        /// Starts at 0, so an insert made before the caller sets it stores 0 until
        /// Update_ID_tbl_S1_Taransaction changes it.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        public string _Dt_C_Masraf;
        public string _Tm_C_Masraf;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// The update stamp defaults to empty strings and user 0. A freshly inserted row therefore
        /// carries ID_tbl_Users_Up 0, which Chek_AllReady_Updated treats as never edited and lets
        /// through.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;


        /// <summary>
        /// Inserts every column, including the update stamp from the fields. ID_tbl_SalMaly comes
        /// from GlobalVars, while ID_tbl_Users comes from the field. The key ID_tbl_Masraf is not
        /// written and the field is not filled in afterwards.
        /// </summary>
        public bool Insert_Taransaction()
        {

            try
            {

                string query = @"insert into tbl_Masraf(N_Masraf,
                                                Cd_Moen_Masraf, 
                                                Cd_Tafsl_Masraf, 
                                                Name_tbl_Hesab_Masraf, 
                                                ID_tbl_Hesab_Masraf, 
                                                Dc_Masraf, 
                                                Dt_Masraf, 
                                                Dt_C_Masraf, 
                                                Tm_C_Masraf, 
                                                ID_tbl_S1, 
                                                ID_tbl_SalMaly, 
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                values(@_N_Masraf,
                                                @_Cd_Moen_Masraf, 
                                                @_Cd_Tafsl_Masraf, 
                                                @_Name_tbl_Hesab_Masraf, 
                                                @_ID_tbl_Hesab_Masraf, 
                                                @_Dc_Masraf, 
                                                @_Dt_Masraf, 
                                                @_Dt_C_Masraf, 
                                                @_Tm_C_Masraf, 
                                                @_ID_tbl_S1, 
                                                @_ID_tbl_SalMaly, 
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_N_Masraf", SqlDbType.BigInt).Value = _N_Masraf;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Masraf", SqlDbType.NVarChar).Value = _Cd_Moen_Masraf;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Masraf", SqlDbType.NVarChar).Value = _Cd_Tafsl_Masraf;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Masraf", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Masraf;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Masraf", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Masraf;
                cmd1.Parameters.AddWithValue("_Dc_Masraf", SqlDbType.NVarChar).Value = _Dc_Masraf;
                cmd1.Parameters.AddWithValue("_Dt_Masraf", SqlDbType.NVarChar).Value = _Dt_Masraf;
                cmd1.Parameters.AddWithValue("_Dt_C_Masraf", SqlDbType.NVarChar).Value = _Dt_C_Masraf;
                cmd1.Parameters.AddWithValue("_Tm_C_Masraf", SqlDbType.NVarChar).Value = _Tm_C_Masraf;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


                if (docommand1(query))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Changes Cd_Moen_Masraf, Cd_Tafsl_Masraf, Name_tbl_Hesab_Masraf, ID_tbl_Hesab_Masraf,
        /// Dc_Masraf and Dt_Masraf for one key. N_Masraf, ID_tbl_S1, the creation columns and the
        /// update stamp are not in the SET list. Other forms' checks detect this edit only after
        /// Update_LastUp_Taransaction refreshes the stamp.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Masraf set Cd_Moen_Masraf=@_Cd_Moen_Masraf, 
                                                Cd_Tafsl_Masraf=@_Cd_Tafsl_Masraf, 
                                                Name_tbl_Hesab_Masraf=@_Name_tbl_Hesab_Masraf, 
                                                ID_tbl_Hesab_Masraf=@_ID_tbl_Hesab_Masraf, 
                                                Dc_Masraf=@_Dc_Masraf, 
                                                Dt_Masraf=@_Dt_Masraf
                                                where ID_tbl_Masraf=@_ID_tbl_Masraf";

                cmd1.Parameters.AddWithValue("_ID_tbl_Masraf", SqlDbType.BigInt).Value = _ID_tbl_Masraf;
                cmd1.Parameters.AddWithValue("_N_Masraf", SqlDbType.BigInt).Value = _N_Masraf;
                cmd1.Parameters.AddWithValue("_Cd_Moen_Masraf", SqlDbType.NVarChar).Value = _Cd_Moen_Masraf;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Masraf", SqlDbType.NVarChar).Value = _Cd_Tafsl_Masraf;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Masraf", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Masraf;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Masraf", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Masraf;
                cmd1.Parameters.AddWithValue("_Dc_Masraf", SqlDbType.NVarChar).Value = _Dc_Masraf;
                cmd1.Parameters.AddWithValue("_Dt_Masraf", SqlDbType.NVarChar).Value = _Dt_Masraf;

                if (docommand1(query))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets only ID_tbl_S1 for the row with key _ID_tbl_Masraf. Every other column is left as
        /// it was.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Masraf set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Masraf=@_ID_tbl_Masraf";

                cmd1.Parameters.AddWithValue("_ID_tbl_Masraf", SqlDbType.BigInt).Value = _ID_tbl_Masraf;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                if (docommand1(query))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the stamp that Chek_AllReady_Updated compares, for the row with key
        /// _ID_tbl_Masraf. Only columns named in the SET clause are changed.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Masraf set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Masraf=@_ID_tbl_Masraf";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Masraf", SqlDbType.BigInt).Value = _ID_tbl_Masraf;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The user comes from the first row of GlobalVars.dtPermissionUser, not from
                // _ID_tbl_Users_Up. If that table has no rows or the value is not an integer, this
                // line throws, the update never runs, and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(query))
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
            catch (System.Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes the row or rows whose ID_tbl_Masraf equals the field, with no ID_tbl_SalMaly
        /// filter. The result follows docommand1, and the method returns false on any exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Masraf where ID_tbl_Masraf=@_ID_tbl_Masraf";
                cmd1.Parameters.AddWithValue("_ID_tbl_Masraf", SqlDbType.BigInt).Value = _ID_tbl_Masraf;
                if (docommand1(query))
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
            catch (System.Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 without connecting, then clears cmd1's parameters, in
        /// the same way the cmd1 write methods leave it.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        /// <summary>
        /// Reads through the connecting path: connect, dataselect on cmd, clear, disconnect.
        /// Chek_AllReady_Updated uses this, so its reads do not go through cmd1.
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
        /// Returns true when the row ID_tbl_Masraf1 under the global ID_tbl_SalMaly still carries
        /// the stamp held in dt_Old's first row, or when it was never stamped. Otherwise it shows a
        /// warning and returns false. dt_Old needs at least one row with Dt_Up, Tm_Up and
        /// ID_tbl_Users_Up columns, or the catch reports the error and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Masraf1)
        {
            try
            {
                ShamsiDate shamsiDate = new ShamsiDate();
                DataTable dtCheck = new DataTable();

                // The existence query is limited to the current global ID_tbl_SalMaly, so a row
                // stored under a different value counts as missing and takes the warning branch.
                dtCheck = select("select ID_tbl_Masraf from tbl_Masraf where ID_tbl_Masraf=" + ID_tbl_Masraf1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // The branch for an existing row is empty, so execution falls through to the stamp
                // comparison below.
                if (dtCheck.Rows.Count > 0)
                {


                }
                else
                {
                    MsgBox.ShowMessage(0, ".برگه مصرف توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Rows[0] relies on the row found just above still being there. If it vanished in
                // between, the indexer throws and the catch reports it.
                dtCheck = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Masraf where ID_tbl_Masraf=" + ID_tbl_Masraf1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A NULL column reads as an empty string through ToString, so "" or "0" means
                // nobody has stamped the row since insert. In that case there is nothing to
                // conflict with and dt_Old is not consulted.
                if (dtCheck.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dtCheck.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // The user ids are compared as text. Stored 9 against snapshot 7 fails here, while
                // 7 against 7 moves on to the date check.
                if (dtCheck.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, "برگه مصرف توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Date and time comparison is delegated to ShamsiDate. A false from either helper
                // fails the check, even when the same user made both edits.
                if (shamsiDate.Check_Date_IS_Equal_Or_No(dtCheck.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".برگه مصرف توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (shamsiDate.Check_Time(dtCheck.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".برگه مصرف توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }


                return true;
            }
            catch (System.Exception ex)
            {
                // Any exception, for example an empty dt_Old or a missing column, is shown to the
                // user with its message and counts as a failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }



    }
}
