/*
 * Stores and edits rows of tbl_Ghyr_Mzy_Kos_Rialy through two sets of methods. The first set
 * (Insert, Update, Update_LastUp, Delete, select) opens and closes its own connection around the
 * shared cmd. The _Taransaction set works on cmd1 through docommand1 and dataselect1, opens and
 * closes nothing, and reports failure as a bool instead of throwing. A caller can therefore chain
 * several of them on whatever cmd1 is already bound to. Chek_AllReady_Updated compares the stored
 * edit stamp with a snapshot taken earlier and shows a message when the row was deleted or edited
 * elsewhere.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Hogog
{
    public class tbl_Ghyr_Mzy_Kos_Rialy_Class : DataAccessLayer
    {
        #region Definition
        /// <summary>
        /// Key used by Update, Update_LastUp, Delete and their _Taransaction forms. Insert writes
        /// _N_Ghyr_Mzy_Kos_Rialy and never this field.
        /// </summary>
        public long _ID_tbl_Ghyr_Mzy_Kos_Rialy;
        public long _N_Ghyr_Mzy_Kos_Rialy;
        public int _Mh;
        public string _Dt;
        public string _Dt_C;
        public string _Tm_C;
        /// <summary>
        /// Not read by either insert; the year value comes from GlobalVars.Global_ID_tbl_SalMaly,
        /// and _ID_tbl_Users is replaced by the logged-in user.
        /// </summary>
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// With these defaults a new row starts with editor 0. Chek_AllReady_Updated then lets any
        /// later edit through until Update_LastUp stamps the row.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        #endregion

        #region Methodes
        public void Insert()
        {
            connect();

            string _query = @"insert into tbl_Ghyr_Mzy_Kos_Rialy(N_Ghyr_Mzy_Kos_Rialy,Mh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Ghyr_Mzy_Kos_Rialy,@_Mh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_N_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _N_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The first row of GlobalVars.dtPermissionUser must exist and hold an integer
            // ID_tbl_Users; otherwise this line throws and nothing is inserted.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(_query);

            // Cleared so the next method on this instance starts with an empty parameter list on
            // cmd.
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();

            // Only Dt is changed; the editor stamp needs a separate Update_LastUp call.
            string _query = @"update tbl_Ghyr_Mzy_Kos_Rialy set Dt=@_Dt
                                                where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";

            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            docommand(_query);

            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update_LastUp()
        {
            connect();

            string _query = @"update tbl_Ghyr_Mzy_Kos_Rialy set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";

            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.Int).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor always comes from the current user in GlobalVars. Dt_Up and Tm_Up come
            // from the fields, so set them before calling.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(_query);

            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();

            string _query = @"delete tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";

            cmd.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.Int).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
            docommand(_query);

            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given query between connect and disconnect and returns the rows. Parameters
        /// left on cmd are cleared afterwards.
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
        /// Returns true when the row still exists and either carries no editor, or its
        /// ID_tbl_Users_Up, Dt_Up and Tm_Up all agree with dt_Old. Every other outcome, exceptions
        /// included, shows a message and returns false. dt_Old must have at least one row, or the
        /// comparison throws into the catch.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Ghyr_Mzy_Kos_Rialy1)
        {
            try
            {
                ShamsiDate _shamsiDate = new ShamsiDate();
                DataTable _dt = new DataTable();

                _dt = select("select ID_tbl_Ghyr_Mzy_Kos_Rialy from tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=" + ID_tbl_Ghyr_Mzy_Kos_Rialy1.ToString());
                // An empty result means the row was deleted after dt_Old was loaded.
                if (_dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, @".ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                _dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=" + ID_tbl_Ghyr_Mzy_Kos_Rialy1.ToString());
                // NULL converts to "", so both NULL and 0 count as never edited and the snapshot
                // is not consulted.
                if (_dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || _dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;//هنوز هیچ کاربری ویرایش نکرده است

                // Example: the stored editor is 3 and dt_Old holds 3, so checking moves on to date
                // and time. If dt_Old held 8, the method stops here with false.
                if (_dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, @".ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (_shamsiDate.Check_Date_IS_Equal_Or_No(_dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, @".ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is compared last, so two saves by the same user on the same date are
                // still told apart by Tm_Up.
                if (_shamsiDate.Check_Time(_dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, @".ثبت مزایای ریالی غیر مستمر / کسورات ریالی غیر مستمر انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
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
        #region Methodes_Tarnsaction
        /// <summary>
        /// Same insert as Insert, but on cmd1 with no connect or disconnect. It returns
        /// docommand1's result, and false if anything throws, such as int.Parse on the user id.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string _query = @"insert into tbl_Ghyr_Mzy_Kos_Rialy(N_Ghyr_Mzy_Kos_Rialy,Mh,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Ghyr_Mzy_Kos_Rialy,@_Mh,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_N_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _N_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Parameters are cleared on both outcomes so cmd1 can take the next statement in
                // the same sequence.
                if (docommand1(_query))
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
        /// <summary>
        /// Changes only Dt on cmd1. A false result comes either from docommand1 or from an
        /// exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string _query = @"update tbl_Ghyr_Mzy_Kos_Rialy set Dt=@_Dt
                                                where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.BigInt).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                if (docommand1(_query))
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
        /// <summary>
        /// Writes the edit stamp on cmd1. The editor is taken from GlobalVars, so an empty
        /// dtPermissionUser makes this return false through the catch.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string _query = @"update tbl_Ghyr_Mzy_Kos_Rialy set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.Int).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(_query))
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
        /// <summary>
        /// Deletes by _ID_tbl_Ghyr_Mzy_Kos_Rialy on cmd1. Whatever docommand1 returns is passed
        /// back unchanged.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string _query = @"delete tbl_Ghyr_Mzy_Kos_Rialy where ID_tbl_Ghyr_Mzy_Kos_Rialy=@_ID_tbl_Ghyr_Mzy_Kos_Rialy";

                cmd1.Parameters.AddWithValue("_ID_tbl_Ghyr_Mzy_Kos_Rialy", SqlDbType.Int).Value = _ID_tbl_Ghyr_Mzy_Kos_Rialy;
                if (docommand1(_query))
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

        /// <summary>
        /// Reads through dataselect1 on cmd1 without opening or closing anything, then clears
        /// cmd1's parameters. It has no try/catch, so exceptions reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable _dt = new DataTable();
            _dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return _dt;
        }
        #endregion

    }
}
