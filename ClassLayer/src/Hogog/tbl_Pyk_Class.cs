/*
 * Reads and writes end-of-service settlement rows in tbl_Pyk. Callers fill the public fields, then
 * call one of the _Taransaction methods. Those methods bind the fields as parameters on the shared
 * cmd1, run them through docommand1 and clear the parameters again. The caller chains several such
 * calls and commits or rolls back all of them together. select and Chek_AllReady_Updated work
 * differently: they go through cmd with their own connect/disconnect, so they do not use cmd1.
 * Chek_AllReady_Updated compares the audit stamp that Update_LastUp_Taransaction writes with a
 * copy taken when the form loaded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Data access for end-of-service settlements in tbl_Pyk. The _Taransaction methods only use
    /// cmd1 inside the caller's shared transaction; the caller commits or rolls back.
    /// </summary>
    public class tbl_Pyk_Class : DataAccessLayer
    {
        #region Properties
        /// <summary>
        /// Row key used as the WHERE value by every update and by Delete_Taransaction;
        /// Insert_Taransaction does not use it because the database assigns the new key.
        /// </summary>
        public Int64 _ID_tbl_Pyk;
        public int _N_Pyk;
        public bool _rdoZkh;
        public bool _rdoPA;
        public int _Mh;
        /// <summary>
        /// String fields start as empty strings rather than null, so a field that is never set is
        /// written as an empty nvarchar.
        /// </summary>
        public string _Dt = "";
        public string _Dt_C = "";
        public string _Tm_C = "";
        /// <summary>
        /// Written by Insert_Taransaction and later replaced only through
        /// Update_ID_tbl_S1_Taransaction; Update_Taransaction leaves it untouched.
        /// </summary>
        public Int64 _ID_tbl_S1;
        /// <summary>
        /// Zero means "no payment linked"; Insert_Taransaction writes it as NULL.
        /// </summary>
        public Int64 _ID_tbl_PA1 = 0;
        /// <summary>
        /// Dt_Up and Tm_Up are written on insert and again by Update_LastUp_Taransaction, and
        /// Chek_AllReady_Updated compares them with their loaded values.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        #endregion

        #region Methods
        /// <summary>
        /// Opens its own connection through connect/disconnect around cmd, so the read runs apart
        /// from any transaction open on cmd1; use select_Taransaction for reads that must happen
        /// inside that transaction.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clears the parameters so that none are left on cmd for the next query sent through
            // it.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Optimistic concurrency check before saving: dt_Old holds ID_tbl_Users_Up, Dt_Up and
        /// Tm_Up as read when the form loaded. Returns false after a message when the row was
        /// deleted or stamped by another save since then.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_Pyk1)
        {
            try
            {
                ShamsiDate Sh = new ShamsiDate();
                DataTable dt = new DataTable();
                // First check: if the row no longer exists, every later comparison would have
                // nothing to read, so this case gets its own message.
                dt = select("select ID_tbl_Pyk from tbl_Pyk where ID_tbl_Pyk=" + ID_tbl_Pyk1.ToString());
                if (!(dt.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".پایانکار توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Re-reads the current stamp; dt_Old must also have at least one row with these
                // three columns, or Rows[0] throws and the catch reports the error and returns
                // false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Pyk where ID_tbl_Pyk=" + ID_tbl_Pyk1.ToString());
                // A stamp user of empty or 0 means the row has only been inserted
                // (Insert_Taransaction writes 0) and never stamped, so there is nothing to compare
                // and the save may go ahead.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // Example: the form loaded with user 5 in ID_tbl_Users_Up; if user 7 saved in the
                // meantime, the database now holds 7, the values differ, and the method returns
                // false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".پایانکار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Same user but a different stored date still counts as a later save; the result
                // of Check_Date_IS_Equal_Or_No is read as false when the two dates differ.
                if (!Sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".پایانکار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Time is checked last, so a second save by the same user on the same day is
                // caught only by Tm_Up.
                if (!Sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".پایانکار توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, such as a closed connection or a missing column, is shown to the
                // user and treated as "do not save".
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// ID_tbl_SalMaly and ID_tbl_Users come from GlobalVars; the caller reads the new ID back
        /// as the newest row of this user and fiscal year.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Pyk(N_Pyk,
                                                rdoZkh,
                                                rdoPA,
                                                Mh,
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
                                                values(@_N_Pyk,
                                                @_rdoZkh,
                                                @_rdoPA,
                                                @_Mh,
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

                // Each parameter gets its value from the matching field; the names must match the
                // @ placeholders in the query above.
                cmd1.Parameters.AddWithValue("_N_Pyk", SqlDbType.Int).Value = _N_Pyk;
                cmd1.Parameters.AddWithValue("_rdoZkh", SqlDbType.Bit).Value = _rdoZkh;
                cmd1.Parameters.AddWithValue("_rdoPA", SqlDbType.Bit).Value = _rdoPA;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                // Example: with _ID_tbl_PA1 still at its default of 0, the column receives
                // SqlInt64.Null; with 42 it receives 42.
                if (_ID_tbl_PA1 == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Takes the user ID from the first row of GlobalVars.dtPermissionUser; if that
                // value is empty or not a number, int.Parse throws and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // A new row starts with stamp user 0, which Chek_AllReady_Updated treats as "never
                // edited by anyone".
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = 0;

                // Parameters are cleared on both branches because cmd1 is reused by the next call
                // in the same transaction, and leftover names would clash with that call's
                // parameters.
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
                // Returns false without a message; the caller decides from the result whether to
                // roll back the shared transaction.
                return false;
            }
        }

        /// <summary>
        /// Changes the month, date and the two options; the audit stamp needs
        /// Update_LastUp_Taransaction as well.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                // Rewrites only rdoZkh, rdoPA, Mh and Dt; N_Pyk, the creation stamp and both link
                // columns keep their stored values.
                string query = @"update tbl_Pyk set rdoZkh=@_rdoZkh,
                                                rdoPA=@_rdoPA,
                                                Mh=@_Mh,
                                                Dt=@_Dt
                                                where ID_tbl_Pyk=@_ID_tbl_Pyk";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
                cmd1.Parameters.AddWithValue("_rdoZkh", SqlDbType.Bit).Value = _rdoZkh;
                cmd1.Parameters.AddWithValue("_rdoPA", SqlDbType.Bit).Value = _rdoPA;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;

                // The result depends only on docommand1; the same clear-then-return pattern
                // follows as in the other methods.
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
        /// Sets only the ID_tbl_S1 link of the row chosen by _ID_tbl_Pyk; the caller fills both
        /// fields first.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                // Runs inside the caller's transaction on cmd1, so it can follow an insert that
                // made the new ID_tbl_S1 value in the same unit of work.
                string query = @"update tbl_Pyk set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Pyk=@_ID_tbl_Pyk";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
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
        /// Links the settlement to its payment, or unlinks it with 0 when the payment is deleted.
        /// </summary>
        public bool Update_ID_tbl_PA1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Pyk set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Pyk=@_ID_tbl_Pyk";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
                // This bigint parameter always carries the field's value, so 0 is stored as the
                // number 0 here, not turned into NULL.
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
        /// Stamps the row as last edited by the logged-in user, which Chek_AllReady_Updated reads.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                // The three audit columns are written together; Chek_AllReady_Updated compares
                // user, date and time, so a stamp with only some of them changed would be judged
                // incorrectly.
                string query = @"update tbl_Pyk set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Pyk=@_ID_tbl_Pyk";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The stamp user comes from the logged-in user in GlobalVars, not from a field, so
                // setting a user ID on the object has no effect here.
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

        public bool Delete_Taransaction()
        {
            try
            {
                // Deletes by key only; rows in other tables that point to this one are not touched
                // by this statement.
                string query = @"delete tbl_Pyk where ID_tbl_Pyk=@_ID_tbl_Pyk";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pyk", SqlDbType.BigInt).Value = _ID_tbl_Pyk;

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
        /// Runs the read through dataselect1 on cmd1, inside the caller's transaction. It therefore
        /// sees rows written earlier in the same transaction, such as the new row the caller reads
        /// back after Insert_Taransaction.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clears any parameters the caller added for this query so that they do not carry over
            // into the next call on cmd1.
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
