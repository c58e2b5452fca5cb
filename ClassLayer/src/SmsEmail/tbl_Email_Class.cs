/*
 * Stores emails in tbl_Email and guards edits against changes made by another open form. insert
 * writes a whole row from the public fields, and update rewrites only the content columns.
 * Update_LastUp separately stamps the row with a date, a time and the logged-in user.
 * Chek_AllReady_Updated compares that stamp with a copy the caller read earlier, so it only
 * notices an edit once Update_LastUp has run.
 */
using System;
using System.Linq;
using System.Data;
using FarsiMessageBox;
using System.Windows.Forms;

using DataLayer;

namespace ClassLayer.SmsEmail
{
    public class tbl_Email_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key that update, Update_LastUp and delete use to choose the row.
        /// </summary>
        public long _ID_tbl_Email;
        public string _Email_Subject, _Email_Matn;
        public string _Email_From, _Email_To;
        public string _Email_Date, _Email_Time;
        public string _Type_Email;
        /// <summary>
        /// Owning user, written only by insert; update leaves it as it was.
        /// </summary>
        public int _ID_tbl_Users;

        /// <summary>
        /// Last-change stamp: insert stores these fields as given, while Update_LastUp stores
        /// _Dt_Up and _Tm_Up but takes the user from GlobalVars instead of _ID_tbl_Users_Up.
        /// </summary>
        public string _Dt_Up = "", _Tm_Up = "";
        public Int32 _ID_tbl_Users_Up = 0;

        public void insert()
        {
            connect();

            String query = @"insert into tbl_Email(Email_Subject,Email_Matn, 
                                                        Email_From,Email_To,
                                                        Email_Date,Email_Time,
                                                        Type_Email,ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                        values(@_Email_Subject,@_Email_Matn, 
                                                        @_Email_From,@_Email_To,
                                                        @_Email_Date,@_Email_Time,
                                                        @_Type_Email,@_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_ID_tbl_Email", SqlDbType.BigInt).Value = _ID_tbl_Email;
            cmd.Parameters.AddWithValue("_Email_Subject", SqlDbType.NVarChar).Value = _Email_Subject;
            cmd.Parameters.AddWithValue("_Email_Matn", SqlDbType.NVarChar).Value = _Email_Matn;
            cmd.Parameters.AddWithValue("_Email_From", SqlDbType.NVarChar).Value = _Email_From;
            cmd.Parameters.AddWithValue("_Email_To", SqlDbType.NVarChar).Value = _Email_To;
            cmd.Parameters.AddWithValue("_Email_Date", SqlDbType.NVarChar).Value = _Email_Date;
            cmd.Parameters.AddWithValue("_Email_Time", SqlDbType.NVarChar).Value = _Email_Time;
            cmd.Parameters.AddWithValue("_Type_Email", SqlDbType.NVarChar).Value = _Type_Email;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.NVarChar).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        public void update()
        {
            connect();

            // Leaves ID_tbl_Users and the Dt_Up, Tm_Up and ID_tbl_Users_Up stamp untouched, so
            // Update_LastUp must follow when the change should count as an edit for
            // Chek_AllReady_Updated.
            String query = @"update tbl_Email set Email_Subject=@_Email_Subject,Email_Matn=@_Email_Matn, 
                                                        Email_From=@_Email_From,Email_To=@_Email_To,
                                                        Email_Date=@_Email_Date,Email_Time=@_Email_Time,
                                                        Type_Email=@_Type_Email
                                                       where ID_tbl_Email=@_ID_tbl_Email";

            cmd.Parameters.AddWithValue("_ID_tbl_Email", SqlDbType.BigInt).Value = _ID_tbl_Email;
            cmd.Parameters.AddWithValue("_Email_Subject", SqlDbType.NVarChar).Value = _Email_Subject;
            cmd.Parameters.AddWithValue("_Email_Matn", SqlDbType.NVarChar).Value = _Email_Matn;
            cmd.Parameters.AddWithValue("_Email_From", SqlDbType.NVarChar).Value = _Email_From;
            cmd.Parameters.AddWithValue("_Email_To", SqlDbType.NVarChar).Value = _Email_To;
            cmd.Parameters.AddWithValue("_Email_Date", SqlDbType.NVarChar).Value = _Email_Date;
            cmd.Parameters.AddWithValue("_Email_Time", SqlDbType.NVarChar).Value = _Email_Time;
            cmd.Parameters.AddWithValue("_Type_Email", SqlDbType.NVarChar).Value = _Type_Email;
            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        public void Update_LastUp()
        {
            connect();

            String query = @"update tbl_Email set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Email=@_ID_tbl_Email";

            cmd.Parameters.AddWithValue("_ID_tbl_Email", SqlDbType.BigInt).Value = _ID_tbl_Email;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The changing user comes from the first row of GlobalVars.dtPermissionUser, so that
            // table must hold a row with a numeric ID_tbl_Users; Int32.Parse throws otherwise.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = Int32.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        public void delete()
        {
            connect();

            // Deletes by key alone, without the ID_tbl_SalMaly filter that the check below
            // applies.
            String query = @"delete tbl_Email where ID_tbl_Email=@_ID_tbl_Email";

            cmd.Parameters.AddWithValue("_ID_tbl_Email", SqlDbType.BigInt).Value = _ID_tbl_Email;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        public DataTable select(string query)
        {
            connect();
            DataTable dt = new DataTable();

            // Runs the query text as passed; the caller builds any filter into the string.
            dt = dataselect(query);
            cmd.Parameters.Clear();

            disconnect();
            return dt;
        }

        /// <summary>
        /// Returns true when the email with key ID_tbl_Email1 may still be saved. dt_Old holds the
        /// row's Dt_Up, Tm_Up and ID_tbl_Users_Up as the caller read them earlier, and only its
        /// first row is used.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,Int64 ID_tbl_Email1)
        {
            try
            {
                ShamsiDate sd = new ShamsiDate();

                DataTable dt = new DataTable();
                // The lookup also requires ID_tbl_SalMaly to equal
                // GlobalVars.Global_ID_tbl_SalMaly, so a row stored under another value is treated
                // as missing.
                dt = select("select ID_tbl_Email from tbl_Email where ID_tbl_Email=" + ID_tbl_Email1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dt.Rows.Count <= 0)
                {
                    // For a missing row this shows a warning with its own message, distinct from
                    // the one the three stamp mismatches share, and refuses the save.
                    MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری حذف شده است", "خطا"
                        , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Email where ID_tbl_Email=" + ID_tbl_Email1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A stored user id that is empty (a null column gives an empty string) or 0 means
                // the row was never stamped. The save is then allowed without comparing dates or
                // times; for example, stored 0 and old 12 gives true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                // User ids are compared as text; stored 12 against old 15 shows the edit warning
                // and returns false.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری ویرایش شده است", "خطا"
                        , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // With the same user, the dates are compared with Check_Date_IS_Equal_Or_No and
                // then the times with Check_Time; the first false result stops with the edit
                // warning.
                if (sd.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری ویرایش شده است", "خطا"
                        , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (sd.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".ایمیل توسط فرم دیگری ویرایش شده است", "خطا"
                        , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                        MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The row is present and the user, date and time all match, so no other form has
                // stamped it since dt_Old was read.
                return true;
            }
            catch(Exception ex)
            {
                // Any exception, such as dt_Old having no rows or lacking a stamp column, is shown
                // to the user and counted as a refusal.
                MsgBox.ShowMessage(0, ex.Message, "خطا"
                    , "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning,
                    MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
