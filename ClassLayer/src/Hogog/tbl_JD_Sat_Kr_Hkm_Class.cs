/*
 * Inserts, stamps, deletes and reads rows of tbl_JD_Sat_Kr_Hkm through the DataAccessLayer base;
 * each method calls connect, runs one statement on the shared cmd, clears its parameters and calls
 * disconnect. A row links an ID_tbl_Hkm value to an ID_tbl_SalMaly value and carries the Dt_Up,
 * Tm_Up and ID_tbl_Users_Up edit stamp. Update_LastUp writes that stamp and Chek_AllReady_Updated
 * compares it with an earlier snapshot, so a caller can refuse to save when another form has
 * deleted or edited the row.
 */
using System;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;
using System.Data.SqlTypes;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Hogog
{
    public class tbl_JD_Sat_Kr_Hkm_Class : DataAccessLayer
    {
        #region Properties
        public Int64 _ID_tbl_JD_Sat_Kr_Hkm;
        public int _ID_tbl_Hkm;
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Not read by Insert; ID_tbl_Users comes from the first row of
        /// GlobalVars.dtPermissionUser.
        /// </summary>
        public int _ID_tbl_Users = 0;
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Insert stores this as given; Update_LastUp does not read it and writes the current user
        /// instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        #endregion


        #region Methods
        /// <summary>
        /// Unlike the tbl_Eyd insert, ID_tbl_SalMaly is taken from the _ID_tbl_SalMaly field, so
        /// the caller must set it before the call.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_JD_Sat_Kr_Hkm(ID_tbl_Hkm,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_ID_tbl_Hkm,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";


            cmd.Parameters.AddWithValue("_ID_tbl_Hkm", SqlDbType.Int).Value = _ID_tbl_Hkm;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;
            // Throws when the permission table has no rows or its value is not a whole number;
            // with no try block, that reaches the caller.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Sets the stamp of the row keyed by _ID_tbl_JD_Sat_Kr_Hkm to the caller's _Dt_Up and
        /// _Tm_Up and the current user; these are the values Chek_AllReady_Updated later compares.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_JD_Sat_Kr_Hkm set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_JD_Sat_Kr_Hkm=@_ID_tbl_JD_Sat_Kr_Hkm";

            cmd.Parameters.AddWithValue("_ID_tbl_JD_Sat_Kr_Hkm", SqlDbType.Int).Value = _ID_tbl_JD_Sat_Kr_Hkm;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row with key _ID_tbl_JD_Sat_Kr_Hkm.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_JD_Sat_Kr_Hkm where ID_tbl_JD_Sat_Kr_Hkm=@_ID_tbl_JD_Sat_Kr_Hkm";

            cmd.Parameters.AddWithValue("_ID_tbl_JD_Sat_Kr_Hkm", SqlDbType.Int).Value = _ID_tbl_JD_Sat_Kr_Hkm;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text as passed, adding no parameters of its own.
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
        /// Same stamp check as for tbl_Eyd: dt_Old row 0 must hold the stamp read when the row was
        /// loaded. True when the row still exists and has either no edit stamp or an identical one;
        /// otherwise false after a message.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_JD_Sat_Kr_Hkm1)
        {
            try
            {
                ShamsiDate Sh = new ShamsiDate();
                DataTable dt = new DataTable();
                // No row here means the record was deleted elsewhere.
                dt = select("select ID_tbl_JD_Sat_Kr_Hkm from tbl_JD_Sat_Kr_Hkm where ID_tbl_JD_Sat_Kr_Hkm=" + ID_tbl_JD_Sat_Kr_Hkm1.ToString());
                if (!(dt.Rows.Count > 0))
                {
                    MsgBox.ShowMessage(0, ".جدول ساعات کاری برای حکم انتخاب شده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_JD_Sat_Kr_Hkm where ID_tbl_JD_Sat_Kr_Hkm=" + ID_tbl_JD_Sat_Kr_Hkm1.ToString());
                // An empty (NULL) or 0 stamp user means never edited, so the save may go on
                // without comparing.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // Example: stored user 3 and old user 3 go on to the date and time checks; stored
                // 4 and old 3 stop here with false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".جدول ساعات کاری برای حکم انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".جدول ساعات کاری برای حکم انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".جدول ساعات کاری برای حکم انتخاب شده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Exceptions, such as a dt_Old with no rows, end in a message and false.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        #endregion
    }
}
