/*
 * Maps one row of table tbl_Am_D_Nz_Ma to public fields and runs parameterized SQL built from
 * them. Callers set the fields they need, then call a method; the fields keep their values between
 * calls. The plain methods call connect, run the query on the inherited cmd, clear its parameters
 * and call disconnect. The bool-returning _Taransaction methods use cmd1 instead, never connect or
 * disconnect, and turn any exception into false. Chek_AllReady_Updated compares the stored Dt_Up,
 * Tm_Up and ID_tbl_Users_Up with an earlier snapshot to detect edits made elsewhere, and
 * Update_LastUp stamps those same columns.
 */
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using DataLayer;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Factor
{
    /// <summary>
    /// Each public field mirrors a table column of the same name without the leading underscore.
    /// The fiscal-year column is never taken from a field: every method that writes or filters it
    /// reads GlobalVars.Global_ID_tbl_SalMaly.
    /// </summary>
    public class tbl_Am_D_Nz_Ma_Class : DataAccessLayer
    {
        #region "_ID_tbl_Am_D_Nz_Ma"
        /// <summary>
        /// Row key used in the WHERE clause of every update and delete by id. Insert does not write
        /// it, so after Insert it still holds whatever the caller left in it.
        /// </summary>
        public long _ID_tbl_Am_D_Nz_Ma = 0;
        #endregion
        #region "_Type_tbl_F"
        /// <summary>
        /// Written only by the insert methods; neither Update nor Update_Taransaction changes this
        /// column.
        /// </summary>
        public string _Type_tbl_F;
        #endregion
        #region "_N_AM"
        /// <summary>
        /// Updated by both Update methods, and the key of Delete_N_AM and Delete_N_AM_Taransaction,
        /// which match it together with the global fiscal year.
        /// </summary>
        public long _N_AM = 0;
        #endregion
        #region "_ID_tbl_TarafHesab"
        public long _ID_tbl_TarafHesab = 0;
        #endregion
        #region "_J_AM"
        /// <summary>
        /// Held as a double and passed to the parameter as that double.
        /// </summary>
        public double _J_AM = 0;
        #endregion
        #region "_Dc_AM"
        public string _Dc_AM;
        #endregion
        #region "_Sh_Sofa"
        public string _Sh_Sofa;
        #endregion
        #region "_Sh_R_Anb"
        public string _Sh_R_Anb;
        #endregion
        #region "_Sh_F_Taraf"
        public string _Sh_F_Taraf;
        #endregion
        #region "_Dt_Sar_AM"
        /// <summary>
        /// The dates and times in this class are plain strings passed straight to the query, so
        /// their format is whatever the caller supplies.
        /// </summary>
        public string _Dt_Sar_AM;
        #endregion
        #region "_Dt_AM"
        public string _Dt_AM;
        #endregion
        #region "_Dt_C_AM"
        /// <summary>
        /// Dt_C_AM and Tm_C_AM are written only on insert. No shown update touches them.
        /// </summary>
        public string _Dt_C_AM;
        #endregion
        #region "_Tm_C_AM"
        public string _Tm_C_AM;
        #endregion
        #region "_Conred_AM"
        /// <summary>
        /// Sent as a bool. It is the last column both Update methods overwrite.
        /// </summary>
        public bool _Conred_AM = false;
        #endregion
        #region "_IS_PR"
        /// <summary>
        /// Stored as a string. Besides the inserts, only the two Update_IS_Printed_Factor methods
        /// change it.
        /// </summary>
        public string _IS_PR;
        #endregion
        #region "_ID_tbl_S1"
        /// <summary>
        /// Written on insert and afterwards only through Update_ID_tbl_S1 or its transaction form.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        #endregion
        #region "_ID_tbl_F_Kh"
        /// <summary>
        /// Written on insert and afterwards only through Update_ID_tbl_F_Kh or its transaction
        /// form.
        /// </summary>
        public long _ID_tbl_F_Kh = 0;
        #endregion
        #region "_ID_tbl_SalMaly"
        public int _ID_tbl_SalMaly = 0;
        #endregion
        #region "_ID_tbl_Users"
        /// <summary>
        /// Written only on insert; no update method changes this column.
        /// </summary>
        public int _ID_tbl_Users = 0;
        #endregion
        #region "_Dt_Up"
        /// <summary>
        /// Defaults to an empty string, so an Insert that leaves it unset stores "" in Dt_Up.
        /// </summary>
        public string _Dt_Up = "";
        #endregion
        #region "_Tm_Up"
        public string _Tm_Up = "";
        #endregion
        #region "_ID_tbl_Users_Up"
        /// <summary>
        /// Inserts write this field as given. The LastUp methods ignore it and read the user from
        /// GlobalVars.dtPermissionUser instead. With the default 0, an inserted row counts as never
        /// edited in Chek_AllReady_Updated.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        #endregion
        #region "Insert"
        /// <summary>
        /// Inserts one row from the current field values and does not report the new row's key.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            // Every @_ name in the values list must match one parameter added below, because the
            // statement runs with exactly those parameters.
            string query =
                            @"insert into tbl_Am_D_Nz_Ma(Type_tbl_F,N_AM,
                                                           ID_tbl_TarafHesab,
                                                           J_AM,
                                                           Dc_AM,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Dt_Sar_AM,
                                                           Dt_AM,
                                                           Dt_C_AM,
                                                           Tm_C_AM,
                                                           Conred_AM,
                                                           IS_PR, 
                                                           ID_tbl_S1, 
                                                           ID_tbl_F_Kh, 
                                                           ID_tbl_SalMaly, 
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_Type_tbl_F,@_N_AM,
                                                           @_ID_tbl_TarafHesab,
                                                           @_J_AM,
                                                           @_Dc_AM,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Dt_Sar_AM,
                                                           @_Dt_AM,
                                                           @_Dt_C_AM,
                                                           @_Tm_C_AM,
                                                           @_Conred_AM,
                                                           @_IS_PR, 
                                                           @_ID_tbl_S1, 
                                                           @_ID_tbl_F_Kh, 
                                                           @_ID_tbl_SalMaly, 
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
            cmd.Parameters.AddWithValue("_N_AM", SqlDbType.BigInt).Value = _N_AM;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_J_AM", SqlDbType.Decimal).Value = _J_AM;
            cmd.Parameters.AddWithValue("_Dc_AM", SqlDbType.NVarChar).Value = _Dc_AM;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_AM", SqlDbType.NVarChar).Value = _Dt_Sar_AM;
            cmd.Parameters.AddWithValue("_Dt_AM", SqlDbType.NVarChar).Value = _Dt_AM;
            cmd.Parameters.AddWithValue("_Dt_C_AM", SqlDbType.NVarChar).Value = _Dt_C_AM;
            cmd.Parameters.AddWithValue("_Tm_C_AM", SqlDbType.NVarChar).Value = _Tm_C_AM;
            cmd.Parameters.AddWithValue("_Conred_AM", SqlDbType.Bit).Value = _Conred_AM;

            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            // The fiscal year comes from the global setting. The _ID_tbl_SalMaly field plays no
            // part here.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Parameters are added to the shared cmd first, and docommand runs the query with them
            // attached.
            this.docommand(query);
            // Clearing keeps these parameters from carrying over into the next statement run on
            // the same shared cmd.
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "Update"
        /// <summary>
        /// Overwrites the editable columns of the row whose key is _ID_tbl_Am_D_Nz_Ma. The match is
        /// on the key alone, with no fiscal-year filter. Type, creation date and time, print flag,
        /// linked ids and the Up columns stay as they are.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string query =
                @"update tbl_Am_D_Nz_Ma set N_AM=@_N_AM,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 J_AM=@_J_AM,
                                                 Dc_AM=@_Dc_AM,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_AM=@_Dt_Sar_AM,
                                                 Dt_AM=@_Dt_AM,
                                                 Conred_AM=@_Conred_AM
                                                 where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
            // Parameter order does not matter here, because the statement binds them by name.
            cmd.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
            cmd.Parameters.AddWithValue("_N_AM", SqlDbType.BigInt).Value = _N_AM;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_J_AM", SqlDbType.Decimal).Value = _J_AM;
            cmd.Parameters.AddWithValue("_Dc_AM", SqlDbType.NVarChar).Value = _Dc_AM;
            cmd.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
            cmd.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
            cmd.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
            cmd.Parameters.AddWithValue("_Dt_Sar_AM", SqlDbType.NVarChar).Value = _Dt_Sar_AM;
            cmd.Parameters.AddWithValue("_Dt_AM", SqlDbType.NVarChar).Value = _Dt_AM;
            cmd.Parameters.AddWithValue("_Conred_AM", SqlDbType.Bit).Value = _Conred_AM;
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        /// <summary>
        /// Stamps the row with the last-edit date, time and user that Chek_AllReady_Updated later
        /// compares. It matches both the key and the current global fiscal year, so a key from
        /// another year updates nothing.
        /// </summary>
        public void Update_LastUp()
        {
            DataAccessLayer.connect();
            string query =
                            @"update tbl_Am_D_Nz_Ma set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editing user is the ID_tbl_Users of the first row of
            // GlobalVars.dtPermissionUser, parsed as an int. If that table is empty or the value
            // is not numeric, this line throws.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "Update_ID_tbl_S1"
        /// <summary>
        /// Changes only the ID_tbl_S1 link of one row, matched by key without a fiscal-year check.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataAccessLayer.connect();
            string query = "update tbl_Am_D_Nz_Ma set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
            cmd.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "Update_ID_tbl_F_Kh"
        /// <summary>
        /// Changes only the ID_tbl_F_Kh link of one row, matched by key without a fiscal-year
        /// check.
        /// </summary>
        public void Update_ID_tbl_F_Kh()
        {
            DataAccessLayer.connect();
            string query = "update tbl_Am_D_Nz_Ma set ID_tbl_F_Kh=@_ID_tbl_F_Kh where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
            cmd.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "Update_IS_Printed_Factor"
        /// <summary>
        /// Sets the IS_PR string of one row. It is the only non-transaction method that changes
        /// that column after insert.
        /// </summary>
        public void Update_IS_Printed_Factor()
        {
            DataAccessLayer.connect();
            string query = "update tbl_Am_D_Nz_Ma set IS_PR=@_IS_PR where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
            cmd.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
            cmd.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "Delete"
        /// <summary>
        /// Removes the single row with this key, whatever its fiscal year.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string query = "delete tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
            cmd.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "Delete_N_AM"
        /// <summary>
        /// Deletes every row with this N_AM in the current fiscal year.
        /// </summary>
        public void Delete_N_AM()
        {
            DataAccessLayer.connect();
            // The fiscal-year filter limits the delete to the current year, so rows with the same
            // N_AM in other years remain.
            string query = "delete tbl_Am_D_Nz_Ma where N_AM=@_N_AM and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_N_AM", SqlDbType.BigInt).Value = _N_AM;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            this.docommand(query);
            cmd.Parameters.Clear();

            this.disconnect();
        }
        #endregion
        #region "select"
        /// <summary>
        /// Runs a caller-built SQL string as given and returns its result. Callers must build the
        /// text themselves, as Chek_AllReady_Updated does.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataAccessLayer.connect();
            // The returned table is whatever dataselect produces; the empty table created above is
            // replaced here.
            dt = this.dataselect(query);
            // Clears any parameters left on the shared cmd, so the next command on it starts with
            // none.
            cmd.Parameters.Clear();

            this.disconnect();
            return dt;
        }

        /// <summary>
        /// این متد برای امانی 
        /// چک می کند که آیا رکورد قبل از تغغیرات
        /// توسط فرم دیگری تغغیر کرده اس یا نه
        /// اگر تغیر نکرده باشه می تونیم اطلاعات رو 
        /// به بروز رسانی کنیم
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Am_D_Nz_Ma1)
        {
            // Expects dt_Old to hold the row's Dt_Up, Tm_Up and ID_tbl_Users_Up in its first row,
            // read before the user began editing. Returns true when the caller may go on with the
            // update.
            try
            {
                ShamsiDate shamsi = new ShamsiDate();
                DataTable dt_New = new DataTable();
                // This first query only tests whether the row still exists in the current fiscal
                // year. The id and year are numbers, which are put directly into the SQL text.
                dt_New = select("select ID_tbl_Am_D_Nz_Ma from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + ID_tbl_Am_D_Nz_Ma1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // No row means it was deleted or belongs to another year, so the check shows a
                // warning and refuses.
                if (!(dt_New.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A second read fetches the edit stamp. If the row vanished between the two
                // queries, Rows[0] throws and the catch below returns false.
                dt_New = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=" + ID_tbl_Am_D_Nz_Ma1 + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // An empty value (a database null becomes "" with ToString) or "0" means no edit
                // stamp was ever written, so the check passes without looking at dt_Old. For
                // example, a stored "0" returns true even when dt_Old holds "5".
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;//چون هنوز توسط هیچ کاربر که ویرایش نشده
                // The comparison is by string. A stored "7" against a snapshot "5" means someone
                // else saved last, so it returns false.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // If the users match, the dates must also match, as judged by
                // ShamsiDate.Check_Date_IS_Equal_Or_No; when it returns false, so does this check.
                if (!shamsi.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The last test is the time, through ShamsiDate.Check_Time. Only when user, date
                // and time all agree does the method return true.
                if (!shamsi.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".فاکتور امانی دیگران نزد ما توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any failure, for example a dt_Old with no rows or without the expected columns,
                // shows the exception text and counts as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
                                                             MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
        #region "Insert_Taransaction"
        /// <summary>
        /// Transaction form of Insert. It writes the same columns from the same fields through cmd1
        /// and returns docommand1's result, or false if anything throws. It neither connects nor
        /// disconnects, so it works with whatever connection cmd1 already has.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                // This statement must match the one in Insert, so column changes have to be made
                // in both places.
                string query =
                                @"insert into tbl_Am_D_Nz_Ma(Type_tbl_F,N_AM,
                                                           ID_tbl_TarafHesab,
                                                           J_AM,
                                                           Dc_AM,
                                                           Sh_Sofa,
                                                           Sh_R_Anb,
                                                           Sh_F_Taraf,
                                                           Dt_Sar_AM,
                                                           Dt_AM,
                                                           Dt_C_AM,
                                                           Tm_C_AM,
                                                           Conred_AM,
                                                           IS_PR, 
                                                           ID_tbl_S1, 
                                                           ID_tbl_F_Kh, 
                                                           ID_tbl_SalMaly, 
                                                           ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)  
                                                           values(@_Type_tbl_F,@_N_AM,
                                                           @_ID_tbl_TarafHesab,
                                                           @_J_AM,
                                                           @_Dc_AM,
                                                           @_Sh_Sofa,
                                                           @_Sh_R_Anb,
                                                           @_Sh_F_Taraf,
                                                           @_Dt_Sar_AM,
                                                           @_Dt_AM,
                                                           @_Dt_C_AM,
                                                           @_Tm_C_AM,
                                                           @_Conred_AM,
                                                           @_IS_PR, 
                                                           @_ID_tbl_S1, 
                                                           @_ID_tbl_F_Kh, 
                                                           @_ID_tbl_SalMaly, 
                                                           @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Type_tbl_F", SqlDbType.NVarChar).Value = _Type_tbl_F;
                cmd1.Parameters.AddWithValue("_N_AM", SqlDbType.BigInt).Value = _N_AM;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_J_AM", SqlDbType.Decimal).Value = _J_AM;
                cmd1.Parameters.AddWithValue("_Dc_AM", SqlDbType.NVarChar).Value = _Dc_AM;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_AM", SqlDbType.NVarChar).Value = _Dt_Sar_AM;
                cmd1.Parameters.AddWithValue("_Dt_AM", SqlDbType.NVarChar).Value = _Dt_AM;
                cmd1.Parameters.AddWithValue("_Dt_C_AM", SqlDbType.NVarChar).Value = _Dt_C_AM;
                cmd1.Parameters.AddWithValue("_Tm_C_AM", SqlDbType.NVarChar).Value = _Tm_C_AM;
                cmd1.Parameters.AddWithValue("_Conred_AM", SqlDbType.Bit).Value = _Conred_AM;

                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                // As in Insert, the fiscal year is the global value, not the _ID_tbl_SalMaly
                // field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // The parameters are cleared on both the success and the failure path so cmd1 is
                // empty for the next call in the same sequence.
                if (this.docommand1(query))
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
                // The exception itself is discarded; callers see only false and cannot tell this
                // case from a false returned by docommand1.
                return false;
            }
        }
        #endregion
        #region "Update_Taransaction"
        /// <summary>
        /// Transaction form of Update: the same editable columns, matched by key alone, run on
        /// cmd1. Returns docommand1's result, or false on any exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query =
                    @"update tbl_Am_D_Nz_Ma set N_AM=@_N_AM,
                                                 ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                 J_AM=@_J_AM,
                                                 Dc_AM=@_Dc_AM,
                                                 Sh_Sofa=@_Sh_Sofa,
                                                 Sh_R_Anb=@_Sh_R_Anb,
                                                 Sh_F_Taraf=@_Sh_F_Taraf,
                                                 Dt_Sar_AM=@_Dt_Sar_AM,
                                                 Dt_AM=@_Dt_AM,
                                                 Conred_AM=@_Conred_AM
                                                 where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
                cmd1.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
                cmd1.Parameters.AddWithValue("_N_AM", SqlDbType.BigInt).Value = _N_AM;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_J_AM", SqlDbType.Decimal).Value = _J_AM;
                cmd1.Parameters.AddWithValue("_Dc_AM", SqlDbType.NVarChar).Value = _Dc_AM;
                cmd1.Parameters.AddWithValue("_Sh_Sofa", SqlDbType.NVarChar).Value = _Sh_Sofa;
                cmd1.Parameters.AddWithValue("_Sh_R_Anb", SqlDbType.NVarChar).Value = _Sh_R_Anb;
                cmd1.Parameters.AddWithValue("_Sh_F_Taraf", SqlDbType.NVarChar).Value = _Sh_F_Taraf;
                cmd1.Parameters.AddWithValue("_Dt_Sar_AM", SqlDbType.NVarChar).Value = _Dt_Sar_AM;
                cmd1.Parameters.AddWithValue("_Dt_AM", SqlDbType.NVarChar).Value = _Dt_AM;
                cmd1.Parameters.AddWithValue("_Conred_AM", SqlDbType.Bit).Value = _Conred_AM;
                // Whether true means a row was changed depends on docommand1; a key that matches
                // no row is not checked for here.
                if (this.docommand1(query))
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
        /// Transaction form of Update_LastUp. It matches key and global fiscal year and stamps the
        /// user from GlobalVars.dtPermissionUser.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query =
                                @"update tbl_Am_D_Nz_Ma set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // If GlobalVars.dtPermissionUser is empty or holds a non-numeric id, this throws,
                // and the catch turns it into false instead of letting it propagate.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (this.docommand1(query))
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
        #endregion
        #region "Update_ID_tbl_S1_Taransaction"
        /// <summary>
        /// Transaction form of Update_ID_tbl_S1: it sets only ID_tbl_S1 for the keyed row, on cmd1,
        /// and returns a bool.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = "update tbl_Am_D_Nz_Ma set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
                cmd1.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (this.docommand1(query))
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
        #endregion
        #region "Update_ID_tbl_F_Kh_Taransaction"
        /// <summary>
        /// Transaction form of Update_ID_tbl_F_Kh: it sets only ID_tbl_F_Kh for the keyed row, on
        /// cmd1, and returns a bool.
        /// </summary>
        public bool Update_ID_tbl_F_Kh_Taransaction()
        {
            try
            {
                string query = "update tbl_Am_D_Nz_Ma set ID_tbl_F_Kh=@_ID_tbl_F_Kh where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
                cmd1.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                if (this.docommand1(query))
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
        #endregion
        #region "Update_IS_Printed_Factor_Taransaction"
        /// <summary>
        /// Transaction form of Update_IS_Printed_Factor: it sets only IS_PR for the keyed row, on
        /// cmd1, and returns a bool.
        /// </summary>
        public bool Update_IS_Printed_Factor_Taransaction()
        {
            try
            {
                string query = "update tbl_Am_D_Nz_Ma set IS_PR=@_IS_PR where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
                cmd1.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
                cmd1.Parameters.AddWithValue("_IS_PR", SqlDbType.NVarChar).Value = _IS_PR;
                if (this.docommand1(query))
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
        #endregion
        #region "Delete_Taransaction"
        /// <summary>
        /// Transaction form of Delete: it removes the keyed row in any fiscal year, on cmd1, and
        /// returns docommand1's result or false on an exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Am_D_Nz_Ma where ID_tbl_Am_D_Nz_Ma=@_ID_tbl_Am_D_Nz_Ma";
                cmd1.Parameters.AddWithValue("_ID_tbl_Am_D_Nz_Ma", SqlDbType.BigInt).Value = _ID_tbl_Am_D_Nz_Ma;
                if (this.docommand1(query))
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
        #endregion
        #region "Delete_N_AM_Taransaction"
        /// <summary>
        /// Transaction form of Delete_N_AM. It removes every row with this N_AM in the current
        /// fiscal year.
        /// </summary>
        public bool Delete_N_AM_Taransaction()
        {
            try
            {
                // Same statement as Delete_N_AM, with N_AM and the global fiscal year bound as
                // parameters on cmd1.
                string query = "delete tbl_Am_D_Nz_Ma where N_AM=@_N_AM and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_N_AM", SqlDbType.BigInt).Value = _N_AM;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (this.docommand1(query))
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
        #endregion
        #region "select_Taransaction"
        /// <summary>
        /// Runs a caller-built query through dataselect1 on cmd1, without connecting or
        /// disconnecting. Unlike the other _Taransaction methods it has no try/catch, so exceptions
        /// reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = this.dataselect1(query);
            // Clears cmd1 after the read so that later calls in the same sequence start with no
            // parameters.
            cmd1.Parameters.Clear();
            return dt;
        }
        #endregion
    }
}
