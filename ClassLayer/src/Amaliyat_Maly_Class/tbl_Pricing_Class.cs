/*
 * Writes tbl_Pricing header rows and guards edits to them against changes made elsewhere. Every
 * write goes through cmd1 and docommand1 without opening or closing a connection, so it runs
 * within the caller's setup on cmd1, and any exception in a write becomes a false result.
 * Chek_AllReady_Updated compares a snapshot the caller loaded earlier with the row's current
 * Dt_Up, Tm_Up and ID_tbl_Users_Up. Update_LastUp_Taransaction writes those same three columns, so
 * once it succeeds, older snapshots of that row fail the check. select opens and closes its own
 * connection around dataselect.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Maly_Class
{
    public class tbl_Pricing_Class : DataAccessLayer
    {
        #region Variables was declared
        /// <summary>
        /// Key used by both updates and by the delete; Insert_Taransaction does not send it.
        /// </summary>
        public long _ID_tbl_Pricing;
        public int _Number_Pricing;
        public int _ID_tbl_Group_TF;
        public string _Date_Pricing;
        public string _Dc_Pricing;
        public string _Dt_C_Pricing;
        public string _Tm_C_Pricing;
        /// <summary>
        /// The statements here bind GlobalVars.Global_ID_tbl_SalMaly rather than this field.
        /// </summary>
        public int _ID_tbl_SalMaly;
        public long _ID_tbl_Users;
        /// <summary>
        /// _Dt_Up, _Tm_Up and _ID_tbl_Users_Up start as "", "" and 0, so an insert that leaves them
        /// alone stores a row that Chek_AllReady_Updated treats as never edited.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        #endregion
        #region Methods was declared
        /// <summary>
        /// Runs the caller's SQL text as given between connect and disconnect, then clears cmd's
        /// parameters so none carry into the next command; Chek_AllReady_Updated reads through it.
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
        /// Returns true if the row ID_tbl_Pricing1 still exists in the current ID_tbl_SalMaly and
        /// has not been stamped by a different edit since dt_Old was read; otherwise it shows a
        /// warning and returns false. The first row of dt_Old must hold the earlier Dt_Up, Tm_Up
        /// and ID_tbl_Users_Up values.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Pricing1)
        {
            try
            {
                ShamsiDate sh = new ShamsiDate();
                DataTable dt = new DataTable();
                // select accepts only plain SQL text, so the key and the global ID_tbl_SalMaly are
                // concatenated into the string.
                dt = select("select ID_tbl_Pricing " +
                            "from tbl_Pricing " +
                            "where ID_tbl_Pricing=" + ID_tbl_Pricing1.ToString() + " " +
                            "and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // No row means the record was deleted after the caller took its snapshot, and the
                // message says so.
                if (dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".قیمت گذاری جاری توسط فرم دیگری حذف شده است" , "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                
                // If the row disappears between the two reads, Rows[0] throws, and the catch turns
                // that into a message and false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up " +
                            "from tbl_Pricing " +
                            "where ID_tbl_Pricing=" + ID_tbl_Pricing1.ToString() + " " +
                            "and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly);
                // A null column gives "" from ToString, and 0 is the insert default, so either
                // value means no edit has been stamped and the check passes without looking at
                // dt_Old. For example, a row inserted with the defaults and never stamped returns
                // true here.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") { return true; }
                
                // The checks run in the order user, date, time, and the first mismatch ends the
                // method. For example, snapshot user 5 against current user 7 fails here even if
                // the date and time match.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, "قیمت گذاری جاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The date and time comparisons belong to ShamsiDate; any false from them is
                // treated as a newer edit.
                if (!sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".قیمت گذاری جاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                if (!sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".قیمت گذاری جاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception es)
            {
                // Any exception, including a dt_Old with no rows or without these columns, is
                // shown as its message and ends in false.
                MsgBox.ShowMessage(0, es.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Inserts a header with eleven columns, all from the fields except ID_tbl_SalMaly, which
        /// comes from GlobalVars; ID_tbl_Pricing is not in the list.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string qur = "insert into tbl_Pricing(Number_Pricing," +
                                                "ID_tbl_Group_TF," +
                                                "Date_Pricing, " +
                                                "Dc_Pricing, " +
                                                "Dt_C_Pricing, " +
                                                "Tm_C_Pricing, " +
                                                "ID_tbl_SalMaly, " +
                                                "ID_tbl_Users," +
                                                "Dt_Up," +
                                                "Tm_Up," +
                                                "ID_tbl_Users_Up) " +
                                                "values(@_Number_Pricing," +
                                                "@_ID_tbl_Group_TF," +
                                                "@_Date_Pricing, " +
                                                "@_Dc_Pricing, " +
                                                "@_Dt_C_Pricing, " +
                                                "@_Tm_C_Pricing, " +
                                                "@_ID_tbl_SalMaly, " +
                                                "@_ID_tbl_Users," +
                                                "@_Dt_Up," +
                                                "@_Tm_Up," +
                                                "@_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Number_Pricing", System.Data.SqlDbType.Int).Value = _Number_Pricing;
                cmd1.Parameters.AddWithValue("_ID_tbl_Group_TF", System.Data.SqlDbType.Int).Value = _ID_tbl_Group_TF;
                cmd1.Parameters.AddWithValue("_Date_Pricing", System.Data.SqlDbType.NVarChar).Value = _Date_Pricing;
                cmd1.Parameters.AddWithValue("_Dc_Pricing", System.Data.SqlDbType.NVarChar).Value = _Dc_Pricing;
                cmd1.Parameters.AddWithValue("_Dt_C_Pricing", System.Data.SqlDbType.NVarChar).Value = _Dt_C_Pricing;
                cmd1.Parameters.AddWithValue("_Tm_C_Pricing", System.Data.SqlDbType.NVarChar).Value = _Tm_C_Pricing;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", System.Data.SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Both outcomes clear cmd1's parameters, so the caller's next statement on cmd1
                // starts empty.
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                   return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// Changes only Date_Pricing and Dc_Pricing, matched by key alone. It leaves the edit stamp
        /// as it is, so Chek_AllReady_Updated detects the change only if Update_LastUp_Taransaction
        /// is also called.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string qur = "update tbl_Pricing set Date_Pricing=@_Date_Pricing, " +
                                                "Dc_Pricing=@_Dc_Pricing " +
                                                "where ID_tbl_Pricing=@_ID_tbl_Pricing";
                cmd1.Parameters.AddWithValue("_ID_tbl_Pricing", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Pricing;
                cmd1.Parameters.AddWithValue("_Date_Pricing", System.Data.SqlDbType.NVarChar).Value = _Date_Pricing;
                cmd1.Parameters.AddWithValue("_Dc_Pricing", System.Data.SqlDbType.NVarChar).Value = _Dc_Pricing;

                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// Stamps the row with _Dt_Up and _Tm_Up and with the user id from the first row of
        /// GlobalVars.dtPermissionUser, not from _ID_tbl_Users_Up. If that table has no row, or the
        /// value is not an integer, the method throws before writing and returns false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string qur = "update tbl_Pricing set " +
                                                " Dt_Up=@_Dt_Up," +
                                                "Tm_Up=@_Tm_Up," +
                                                "ID_tbl_Users_Up=@_ID_tbl_Users_Up" +
                                                "\r\n                                                where ID_tbl_Pricing=@_ID_tbl_Pricing";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", System.Data.SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Pricing", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Pricing;
                cmd1.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// Removes the header by key alone and returns docommand1's result, or false on an
        /// exception.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string qur = "delete tbl_Pricing where ID_tbl_Pricing=@_ID_tbl_Pricing";
                cmd1.Parameters.AddWithValue("_ID_tbl_Pricing", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Pricing;
                if (docommand1(qur) == true)
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception es)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 without connecting or disconnecting, so it runs in the
        /// caller's setup on cmd1; the query text is used as given.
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
