/*
 * Keeps tbl_Conflict header rows: two optional ID_tbl_Hesab references, description and date
 * fields, the creating user and a last-change stamp of date, time and user. Insert, Update,
 * Update_LastUp and Delete each open the connection, bind fields on the shared cmd, run the SQL,
 * clear the parameters and disconnect. The stamp is written by Insert and Update_LastUp but not by
 * Update. Chek_AllReady_Updated compares the stored stamp with one the caller read earlier, so a
 * change made by another form in between can be noticed before saving. User ids come from the
 * first row of GlobalVars.dtPermissionUser, and ID_tbl_SalMaly comes from
 * GlobalVars.Global_ID_tbl_SalMaly.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Maly_Class
{
    public class tbl_Conflict_Class : DataAccessLayer
    {

        /// <summary>
        /// Row key used in the where clause of Update, Update_LastUp and Delete. The insert column
        /// list does not include it.
        /// </summary>
        public long _ID_tbl_Conflict;
        public long _N_Conflict;
        /// <summary>
        /// Zero means no reference. Insert and Update then send SQL NULL instead; for example 0 is
        /// stored as NULL, while 15 is stored as 15.
        /// </summary>
        public int _ID_tbl_Hesab1;
        public int _ID_tbl_Hesab2;
        public string _DC_Conflict = "";
        public string _Dt_Conflict = "";
        public string _Dt1_Conflict;
        public string _Dt2_Conflict;
        public string _DtC_Conflict;
        public string _TmC_Conflict1;
        /// <summary>
        /// Last-change date, empty by default. Chek_AllReady_Updated compares the stored date with
        /// the one in an earlier read.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Defaults to 0, so a row inserted without setting it counts as never updated, and
        /// Chek_AllReady_Updated lets it pass.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;


        /// <summary>
        /// Creates the header row. The creator and ID_tbl_SalMaly are taken from GlobalVars rather
        /// than from _ID_tbl_Users and _ID_tbl_SalMaly.
        /// </summary>
        public void Insert()
        {
            #region insert tbl_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"insert into tbl_Conflict(N_Conflict,
                                                ID_tbl_Hesab1,
                                                ID_tbl_Hesab2,
                                                DC_Conflict,
                                                Dt_Conflict,
                                                Dt1_Conflict,
                                                Dt2_Conflict,
                                                DtC_Conflict,
                                                TmC_Conflict1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Conflict,
                                                @_ID_tbl_Hesab1,
                                                @_ID_tbl_Hesab2,
                                                @_DC_Conflict,
                                                @_Dt_Conflict,
                                                @_Dt1_Conflict,
                                                @_Dt2_Conflict,
                                                @_DtC_Conflict,
                                                @_TmC_Conflict1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_ID_tbl_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Conflict;
            cmd.Parameters.AddWithValue("_N_Conflict", SqlDbType.BigInt).Value = _N_Conflict;
            // A zero id is sent as SqlInt64.Null so the column holds NULL rather than 0. Any other
            // value is sent as given.
            if (_ID_tbl_Hesab1 == 0) cmd.Parameters.AddWithValue("_ID_tbl_Hesab1", System.Data.SqlTypes.SqlInt64.Null);
            else cmd.Parameters.AddWithValue("_ID_tbl_Hesab1", SqlDbType.BigInt).Value = _ID_tbl_Hesab1;
            if (_ID_tbl_Hesab2 == 0) cmd.Parameters.AddWithValue("_ID_tbl_Hesab2", System.Data.SqlTypes.SqlInt64.Null);
            else cmd.Parameters.AddWithValue("_ID_tbl_Hesab2", SqlDbType.BigInt).Value = _ID_tbl_Hesab2;
            cmd.Parameters.AddWithValue("_DC_Conflict", SqlDbType.NVarChar).Value = _DC_Conflict;
            cmd.Parameters.AddWithValue("_Dt_Conflict", SqlDbType.NVarChar).Value = _Dt_Conflict;
            cmd.Parameters.AddWithValue("_Dt1_Conflict", SqlDbType.NVarChar).Value = _Dt1_Conflict;
            cmd.Parameters.AddWithValue("_Dt2_Conflict", SqlDbType.NVarChar).Value = _Dt2_Conflict;
            cmd.Parameters.AddWithValue("_DtC_Conflict", SqlDbType.NVarChar).Value = _DtC_Conflict;
            cmd.Parameters.AddWithValue("_TmC_Conflict1", SqlDbType.Decimal).Value = _TmC_Conflict1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The creating user is ID_tbl_Users from the first row of GlobalVars.dtPermissionUser.
            // int.Parse throws if that table has no row or the value is not a whole number.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Changes the two references, the description and three date columns. N_Conflict, the
        /// creator, ID_tbl_SalMaly, DtC_Conflict, TmC_Conflict1 and the stamp keep their stored
        /// values, because only Insert and Update_LastUp write the stamp.
        /// </summary>
        public void Update()
        {
            #region update tbl_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Conflict set ID_tbl_Hesab1=@_ID_tbl_Hesab1,
                                                ID_tbl_Hesab2=@_ID_tbl_Hesab2,
                                                DC_Conflict=@_DC_Conflict,
                                                Dt_Conflict=@_Dt_Conflict,
                                                Dt1_Conflict=@_Dt1_Conflict,
                                                Dt2_Conflict=@_Dt2_Conflict
                                                where ID_tbl_Conflict=@_ID_tbl_Conflict";
            // Same zero-to-NULL rule as in Insert, so Update can clear a reference by setting its
            // field to 0.
            if (_ID_tbl_Hesab1 == 0) cmd.Parameters.AddWithValue("_ID_tbl_Hesab1", System.Data.SqlTypes.SqlInt64.Null);
            else cmd.Parameters.AddWithValue("_ID_tbl_Hesab1", SqlDbType.BigInt).Value = _ID_tbl_Hesab1;
            if (_ID_tbl_Hesab2 == 0) cmd.Parameters.AddWithValue("_ID_tbl_Hesab2", System.Data.SqlTypes.SqlInt64.Null);
            else cmd.Parameters.AddWithValue("_ID_tbl_Hesab2", SqlDbType.BigInt).Value = _ID_tbl_Hesab2;
            cmd.Parameters.AddWithValue("_DC_Conflict", SqlDbType.NVarChar).Value = _DC_Conflict;
            cmd.Parameters.AddWithValue("_Dt_Conflict", SqlDbType.NVarChar).Value = _Dt_Conflict;
            cmd.Parameters.AddWithValue("_Dt1_Conflict", SqlDbType.NVarChar).Value = _Dt1_Conflict;
            cmd.Parameters.AddWithValue("_Dt2_Conflict", SqlDbType.NVarChar).Value = _Dt2_Conflict;
            cmd.Parameters.AddWithValue("_ID_tbl_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Conflict;

            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Writes the last-change stamp. The date and time come from _Dt_Up and _Tm_Up, while the
        /// user is always the current one from GlobalVars.dtPermissionUser, whatever
        /// _ID_tbl_Users_Up holds.
        /// </summary>
        public void Update_LastUp()
        {
            #region update tbl_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Conflict set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Conflict=@_ID_tbl_Conflict";
            cmd.Parameters.AddWithValue("_ID_tbl_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Conflict;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Removes the header row with key _ID_tbl_Conflict. Rows in tbl_Aglm_Conflict that point
        /// to it are not touched here; tbl_Aglm_Conflict_Class.Delete_BY_ID_tbl_Conflict removes
        /// those.
        /// </summary>
        public void Delete()
        {
            #region delete tbl_Conflict_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tbl_Conflict where ID_tbl_Conflict=@_ID_tbl_Conflict";

            cmd.Parameters.AddWithValue("_ID_tbl_Conflict", SqlDbType.BigInt).Value = _ID_tbl_Conflict;

            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Runs the caller's SQL as given and returns the rows, opening and closing the connection
        /// around the read.
        /// </summary>
        public DataTable select(string query)
        {
            #region select tbl_Conflict_Class
            DataTable dt_comman = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dt_comman = (DataTable)base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt_comman;
            #endregion
        }

        /// <summary>
        /// Returns true when row ID_tbl_Conflict1 of the current ID_tbl_SalMaly can still be saved.
        /// It compares the row with dt_Old, an earlier read whose first row must hold
        /// ID_tbl_Users_Up, Dt_Up and Tm_Up. Every failing check shows a right-aligned warning box
        /// and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Conflict1)
        {
            try
            {
                ShamsiDate ShamsiDateClass = new ShamsiDate();
                DataTable dt_New = new DataTable();
                // The first read only tests that the row exists, limited to the current
                // ID_tbl_SalMaly. A row that exists only under another ID_tbl_SalMaly is therefore
                // reported the same way as a deleted one.
                dt_New = select("select ID_tbl_Conflict from tbl_Conflict where ID_tbl_Conflict=" + ID_tbl_Conflict1.ToString() +
                    " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dt_New.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله",
                    "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }
                // The second read fetches the stored stamp. Rows[0] is safe here because the
                // existence check has just found the row.
                dt_New = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Conflict where ID_tbl_Conflict=" + ID_tbl_Conflict1.ToString() +
                    " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A stored user that is empty or 0 means the row was never stamped, so it passes
                // without reading dt_Old. For example, stored 0 against an old value of 7 gives
                // true.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // The checks run in order: user, then date, then time, and the first difference
                // ends the method. For example, stored user 5 against old 3 returns false before
                // the dates are read.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله",
                    "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }
                // The date comparison is left to ShamsiDate.Check_Date_IS_Equal_Or_No. A false
                // result from it counts as a change made by another form.
                if (!ShamsiDateClass.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله",
                    "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is compared the same way through Check_Time. This runs only after the
                // user and date have both matched.
                if (!ShamsiDateClass.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مغایرت بانکی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله",
                    "انصراف",
                    MessageBoxButtons.OK,
                    MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1,
                    MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a dt_Old with no rows or a failed query, is shown as its
                // message and turns into false, so the caller does not go on to save.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله",
                "انصراف",
                MessageBoxButtons.OK,
                MessageBoxIcon.Warning,
                MessageBoxDefaultButton.Button1,
                MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
