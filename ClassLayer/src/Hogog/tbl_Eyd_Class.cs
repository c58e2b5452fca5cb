/*
 * Reads and writes rows of the tbl_Eyd table through the DataAccessLayer base, using the public
 * underscore fields as the values for each statement. The plain methods call connect, add
 * parameters to the shared cmd, run the statement, clear the parameters and call disconnect, so
 * each call stands alone. The _Taransaction methods do the same writes on cmd1 through docommand1
 * and dataselect1, open and close nothing themselves, and report success as a bool instead of
 * letting exceptions escape. Chek_AllReady_Updated compares the edit stamp written by
 * Update_LastUp with a snapshot taken earlier, so a caller can refuse an edit when another form
 * changed or deleted the row first.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataLayer;
using FarsiMessageBox;
using System.Windows.Forms;
using System.Data.SqlTypes;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Callers set the fields and then call a method; each method reads only the fields its
    /// statement names, and some columns are filled from GlobalVars instead of from the fields.
    /// </summary>
    public class tbl_Eyd_Class : DataAccessLayer
    {
        #region Properties
        /// <summary>
        /// Key of the row that the update and delete methods target; Insert leaves this column out
        /// of its column list, so it does not read this field.
        /// </summary>
        public Int64 _ID_tbl_Eyd;
        public int _N_Eyd;
        public int _Mh;
        public bool _chkTarafHesab;
        public string _Dt;
        public string _Dt_C;
        public string _Tm_C;
        public Int64 _ID_tbl_S1;
        /// <summary>
        /// Zero means no value: Insert and Insert_Taransaction then store SQL NULL in ID_tbl_PA1.
        /// </summary>
        public Int64 _ID_tbl_PA1 = 0;
        /// <summary>
        /// Not read by the inserts here; they take ID_tbl_SalMaly from
        /// GlobalVars.Global_ID_tbl_SalMaly.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Not read by the inserts; ID_tbl_Users is taken from the first row of
        /// GlobalVars.dtPermissionUser.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Insert writes the three stamp fields as given, so a new row starts with an empty Dt_Up
        /// and Tm_Up and a zero ID_tbl_Users_Up unless the caller sets them, which
        /// Chek_AllReady_Updated treats as never edited.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        #endregion


        #region Methods
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Eyd(N_Eyd,
                                                Mh,
                                                chkTarafHesab,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Eyd,
                                                @_Mh,
                                                @_chkTarafHesab,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


            cmd.Parameters.AddWithValue("_N_Eyd", SqlDbType.Int).Value = _N_Eyd;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_chkTarafHesab", SqlDbType.Bit).Value = _chkTarafHesab;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            // Example: _ID_tbl_PA1 = 0 stores NULL, while 57 stores 57, so the field default 0 and
            // a stored NULL stand for the same thing here.
            if (_ID_tbl_PA1 == 0)
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlInt64.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The creating user is the ID_tbl_Users of the first row in
            // GlobalVars.dtPermissionUser; this throws if that table has no rows or the value is
            // not a whole number, and with no try block the exception reaches the caller.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);
            // Parameters are cleared after the run because cmd is reused by every method on this
            // object; without this the next call would add a second parameter with a name already
            // present.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Mh, chkTarafHesab and Dt of the row with key _ID_tbl_Eyd; N_Eyd, ID_tbl_S1,
        /// ID_tbl_PA1 and the edit stamp keep their stored values.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Eyd set Mh=@_Mh,
                                                chkTarafHesab=@_chkTarafHesab,
                                                Dt=@_Dt
                                                where ID_tbl_Eyd=@_ID_tbl_Eyd";

            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_chkTarafHesab", SqlDbType.Bit).Value = _chkTarafHesab;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Points the row at another ID_tbl_S1 without touching any other column.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string query = @"update tbl_Eyd set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Eyd=@_ID_tbl_Eyd";

            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes _ID_tbl_PA1 as given; unlike Insert, a zero here is sent as 0 rather than NULL.
        /// </summary>
        public void Update_ID_tbl_PA1()
        {
            connect();
            string query = @"update tbl_Eyd set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Eyd=@_ID_tbl_Eyd";

            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the edit stamp that Chek_AllReady_Updated later compares; _Dt_Up and _Tm_Up must
        /// be set by the caller before this call.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Eyd set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Eyd=@_ID_tbl_Eyd";

            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.Int).Value = _ID_tbl_Eyd;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editing user is always the current user from GlobalVars.dtPermissionUser, so the
            // _ID_tbl_Users_Up field is not read here.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key is _ID_tbl_Eyd.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Eyd where ID_tbl_Eyd=@_ID_tbl_Eyd";

            cmd.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.Int).Value = _ID_tbl_Eyd;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text exactly as passed, with its own connect and disconnect; any values
        /// must already be in the string, since this method adds no parameters.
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
        /// Check to run before saving an edit: dt_Old must hold, in row 0, the ID_tbl_Users_Up,
        /// Dt_Up and Tm_Up read when the row was loaded, and ID_tbl_Eyd1 is that row's key. Returns
        /// true only when the row still exists and its stamp is unchanged or empty; every false is
        /// preceded by a message box.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_Eyd1)
        {
            try
            {
                ShamsiDate Sh = new ShamsiDate();
                DataTable dt = new DataTable();
                // This first query only tests existence; zero rows means the record was deleted
                // elsewhere, which gets its own message.
                dt = select("select ID_tbl_Eyd from tbl_Eyd where ID_tbl_Eyd=" + ID_tbl_Eyd1.ToString());
                if (!(dt.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".عیدی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Rereads the current stamp of the same row for the comparisons below.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Eyd where ID_tbl_Eyd=" + ID_tbl_Eyd1.ToString());
                // A stamp user that is NULL (DBNull gives an empty string) or 0 means the row was
                // never edited, so no comparison is made. Example: stored 0 with old 7 still
                // returns true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // Compared as strings: stored 5 and old 5 go on to the date check, while stored 7
                // and old 5 show the edit message and return false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".عیدی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The same user is not enough: the date and then the time must also match through
                // the ShamsiDate helpers, and a false from either counts as an edit by another
                // form.
                if (!Sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".عیدی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".عیدی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a dt_Old with no rows, is shown as its message and
                // treated as a failed check.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Same insert as Insert, but on cmd1 through docommand1; it calls neither connect nor
        /// disconnect, so it runs on whatever connection cmd1 already has. The result mirrors
        /// docommand1, and any exception becomes false with no message, so the caller only ever
        /// sees false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Eyd(N_Eyd,
                                                Mh,
                                                chkTarafHesab,
                                                Dt,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_S1,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Eyd,
                                                @_Mh,
                                                @_chkTarafHesab,
                                                @_Dt,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


                cmd1.Parameters.AddWithValue("_N_Eyd", SqlDbType.Int).Value = _N_Eyd;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_chkTarafHesab", SqlDbType.Bit).Value = _chkTarafHesab;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (_ID_tbl_PA1 == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both branches so the next _Taransaction call on cmd1
                // starts with an empty parameter list.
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Transactional form of Update: the same three columns, with the result taken from
        /// docommand1.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Eyd set Mh=@_Mh,
                                                chkTarafHesab=@_chkTarafHesab,
                                                Dt=@_Dt
                                                where ID_tbl_Eyd=@_ID_tbl_Eyd";

                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_chkTarafHesab", SqlDbType.Bit).Value = _chkTarafHesab;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update_ID_tbl_S1.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Eyd set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Eyd=@_ID_tbl_Eyd";

                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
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
            catch (Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Transactional form of Update_ID_tbl_PA1; a zero is again written as 0, not NULL.
        /// </summary>
        public bool Update_ID_tbl_PA1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Eyd set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Eyd=@_ID_tbl_Eyd";

                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.BigInt).Value = _ID_tbl_Eyd;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Update_LastUp; the editing user again comes from
        /// GlobalVars.dtPermissionUser, and a permission table with no rows makes the method return
        /// false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Eyd set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Eyd=@_ID_tbl_Eyd";

                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.Int).Value = _ID_tbl_Eyd;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transactional form of Delete; returns false when docommand1 reports failure or an
        /// exception is thrown.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Eyd where ID_tbl_Eyd=@_ID_tbl_Eyd";

                cmd1.Parameters.AddWithValue("_ID_tbl_Eyd", SqlDbType.Int).Value = _ID_tbl_Eyd;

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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 on the same cmd1 the _Taransaction writes use, with no connect
        /// or disconnect; unlike those writes it has no try block, so exceptions reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion

    }
}
