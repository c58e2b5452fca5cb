/*
 * Records tbl_TArz rows, each holding two tbl_Arz IDs, Tmbg, Dt, DC and user IDs, and guards edits
 * against changes made elsewhere. Insert, Update, Delete, Update_LastUp and select each open and
 * close their own connection around cmd. Update changes only the data columns, while Update_LastUp
 * writes the Dt_Up, Tm_Up and ID_tbl_Users_Up stamp. Chek_AllReady_Updated compares that stamp
 * with a snapshot read earlier. A caller can therefore read a row, check it, and then update and
 * stamp it.
 */
using System;
using DataLayer;
using System.Data;
using FarsiMessageBox;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_TArz_Class : DataAccessLayer
    {
        public int _ID_tbl_TArz;
        public int _ID_tbl_Arz1;
        public int _ID_tbl_Arz2;
        public double _Tmbg;
        public string _Dt;
        public string _DC;
        public int _ID_tbl_Users;
        /// <summary>
        /// The stamp fields start as "", "" and 0, so a plain Insert stores a row that
        /// Chek_AllReady_Updated treats as never updated.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
         
        /// <summary>
        /// Writes all nine columns, including the stamp fields as currently set; the key is
        /// omitted, so _ID_tbl_TArz is not read.
        /// </summary>
        public void Insert()
        {
            connect();
            string Q = @"insert into tbl_TArz(ID_tbl_Arz1,
                                                ID_tbl_Arz2,
                                                Tmbg,
                                                Dt,
                                                DC,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                 values(@_ID_tbl_Arz1,
                                                @_ID_tbl_Arz2,
                                                @_Tmbg,
                                                @_Dt,
                                                @_DC,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz2", SqlDbType.Int).Value = _ID_tbl_Arz2;
            cmd.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = _DC;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes ID_tbl_Arz1, ID_tbl_Arz2, Tmbg, Dt and DC of the row keyed by _ID_tbl_TArz. The
        /// stamp columns and ID_tbl_Users stay as they were, so recording who changed the row takes
        /// a separate Update_LastUp call.
        /// </summary>
        public void Update()
        {
            connect();
            string Q = @"update tbl_TArz set ID_tbl_Arz1=@_ID_tbl_Arz1,
                                               ID_tbl_Arz2=@_ID_tbl_Arz2,
                                               Tmbg=@_Tmbg,
                                               Dt=@_Dt,
                                               DC=@_DC
                                               where ID_tbl_TArz=@_ID_tbl_TArz";
            cmd.Parameters.AddWithValue("_ID_tbl_TArz", SqlDbType.Int).Value = _ID_tbl_TArz;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz1", SqlDbType.Int).Value = _ID_tbl_Arz1;
            cmd.Parameters.AddWithValue("_ID_tbl_Arz2", SqlDbType.Int).Value = _ID_tbl_Arz2;
            cmd.Parameters.AddWithValue("_Tmbg", SqlDbType.Decimal).Value = _Tmbg;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = _DC;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
     
        /// <summary>
        /// Stamps the row keyed by _ID_tbl_TArz. Dt_Up and Tm_Up come from the fields, but the user
        /// ID is read from GlobalVars.dtPermissionUser, so _ID_tbl_Users_Up is ignored here.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string Q = @"update tbl_TArz set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_TArz=@_ID_tbl_TArz";
            cmd.Parameters.AddWithValue("_ID_tbl_TArz", SqlDbType.BigInt).Value = _ID_tbl_TArz;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Throws if dtPermissionUser has no rows or its ID_tbl_Users text is not an int. That
            // exception leaves the method before the clear and the disconnect.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row matching _ID_tbl_TArz; no stamp check is made here.
        /// </summary>
        public void Delete()
        {
            connect();
            string Q = @"delete tbl_TArz  where ID_tbl_TArz=@_ID_tbl_TArz";
            cmd.Parameters.AddWithValue("_ID_tbl_TArz", SqlDbType.Int).Value = _ID_tbl_TArz;
            docommand(Q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text as given on its own connection. Chek_AllReady_Updated calls it
        /// twice, so each of its queries opens and closes a connection separately.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dtMain = new DataTable();
            connect();
            dtMain = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dtMain;
        }
        /// <summary>
        /// Returns true when row ID_tbl_TArz1 still exists and its stamp matches dt_Old, the values
        /// read earlier (only Rows[0] is used). Every false result comes with a warning dialog
        /// shown here.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_TArz1)
        {
            try
            {
                ShamsiDate SD = new ShamsiDate();
                DataTable dt1 = new DataTable();
                dt1 = select("select ID_tbl_TArz from tbl_TArz where ID_tbl_TArz=" + ID_tbl_TArz1.ToString());
                // No row for this ID means the row was deleted after dt_Old was read.
                if (dt1.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".تبدیل ارز توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dt1 = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_TArz where ID_tbl_TArz=" + ID_tbl_TArz1.ToString());
                // A stamp user of "" (a NULL column) or "0" (the Insert default) counts as never
                // updated and passes at once, without any comparison with dt_Old. Otherwise, a
                // snapshot user of 3 against a current user of 5 fails the next test, while 3
                // against 3 goes on to the date and time tests.
                if (dt1.Rows[0]["ID_tbl_Users_Up"].ToString()=="" || dt1.Rows[0]["ID_tbl_Users_Up"].ToString()=="0")
                    return true;
                if (dt1.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    MsgBox.ShowMessage(0, ".تبدیل ارز توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A false from ShamsiDate's comparison of the stored and snapshot Dt_Up is treated
                // as an edit made elsewhere; Tm_Up is tested the same way next.
                if (!SD.Check_Date_IS_Equal_Or_No(dt1.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تبدیل ارز توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!SD.Check_Time(dt1.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    MsgBox.ShowMessage(0, ".تبدیل ارز توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception EX)
            {
                // Any exception, such as dt_Old having no rows or a failed query, shows its
                // message and gives false.
                MsgBox.ShowMessage(0,EX.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
