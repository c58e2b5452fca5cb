/*
 * Stores and checks one tbl_GMzyMostr row held in the public fields, in the same way as
 * tbl_GKosMostr_Class. It adds an integer type column and three more bit columns. Each write
 * method connects through DataAccessLayer, binds the fields to the inherited cmd, passes the SQL
 * text to docommand, clears the parameters and disconnects. Update changes only the data columns.
 * Update_LastUp rewrites the Dt_Up, Tm_Up and ID_tbl_Users_Up stamp, which Chek_AllReady_Updated
 * compares against an earlier copy to detect a deletion or edit made by another form.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using FarsiMessageBox;


namespace ClassLayer.Hogog
{
    /// <summary>
    /// The fields are the state shared by every method; they stay set between calls, so a reused
    /// instance sends its previous values unless they are changed.
    /// </summary>
    public class tbl_GMzyMostr_Class : DataAccessLayer
    {
        /// <summary>
        /// Used only as the WHERE key of Update, Update_LastUp and Delete; Insert's column list
        /// leaves it out.
        /// </summary>
        public int _ID_tbl_GMzyMostr;
        /// <summary>
        /// Null until assigned; SqlClient rejects a parameter whose Value is null rather than
        /// DBNull, so set this before Insert or Update.
        /// </summary>
        public string _Nam_GMzyMostr;
        public int _Cod_GMzyMostr;
        public string _Cd_Moen_Haz_GMzyMostr = "";
        public string _Cd_Tafsl_Haz_GMzyMostr = "";
        public string _Name_tbl_Hesab_Haz_GMzyMostr = "";
        public Int64 _ID_tbl_Hesab_Haz_GMzyMostr = 0;
        /// <summary>
        /// Sent as an Int parameter; stays 0 unless the caller sets it.
        /// </summary>
        public int _Typ_GMzyMostr = 0;
        /// <summary>
        /// The bool flags default to false and are each bound as a Bit parameter in both Insert and
        /// Update.
        /// </summary>
        public bool _chkMalyat_GMzyMostr;
        public bool _chkLst_Malyat_GMzyMostr;
        public bool _chkBime_GMzyMostr;
        public bool _chkLst_Bime_GMzyMostr;
        public bool _chkApply_Fish_GMzyMostr;
        /// <summary>
        /// The stamp fields feed Insert. Update_LastUp reads the date and time from here but takes
        /// the user id from GlobalVars.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;



        /// <summary>
        /// Writes every field except the key, including the stamp; with _ID_tbl_Users_Up left at 0,
        /// Chek_AllReady_Updated later accepts the row as never restamped.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            string SQL = @"insert into tbl_GMzyMostr(Nam_GMzyMostr,
                                                Cod_GMzyMostr,
Cd_Moen_Haz_GMzyMostr,
Cd_Tafsl_Haz_GMzyMostr,
Name_tbl_Hesab_Haz_GMzyMostr,
ID_tbl_Hesab_Haz_GMzyMostr,
                                                Typ_GMzyMostr,

                                                chkMalyat_GMzyMostr,
                                                chkLst_Malyat_GMzyMostr,
                                                chkBime_GMzyMostr,
                                                chkLst_Bime_GMzyMostr,
                                                chkApply_Fish_GMzyMostr,

                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Nam_GMzyMostr,@_Cod_GMzyMostr,
@_Cd_Moen_Haz_GMzyMostr,
@_Cd_Tafsl_Haz_GMzyMostr,
@_Name_tbl_Hesab_Haz_GMzyMostr,
@_ID_tbl_Hesab_Haz_GMzyMostr,
                                                @_Typ_GMzyMostr,

                                                @_chkMalyat_GMzyMostr,
                                                @_chkLst_Malyat_GMzyMostr,
                                                @_chkBime_GMzyMostr,
                                                @_chkLst_Bime_GMzyMostr,
                                                @_chkApply_Fish_GMzyMostr,

                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // The names bound here must match the placeholders in the SQL text one for one; a
            // placeholder without a parameter makes the command fail.
            cmd.Parameters.AddWithValue("_Nam_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Nam_GMzyMostr;
            cmd.Parameters.AddWithValue("_Cod_GMzyMostr", System.Data.SqlDbType.Int).Value = _Cod_GMzyMostr;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_GMzyMostr", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_Typ_GMzyMostr", System.Data.SqlDbType.Int).Value = _Typ_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkMalyat_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkMalyat_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Malyat_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Malyat_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkBime_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkBime_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Bime_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Bime_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkApply_Fish_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkApply_Fish_GMzyMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(SQL);
            // The parameter collection is emptied after docommand, so the next method on cmd
            // starts without these names.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The row is located by _ID_tbl_GMzyMostr, and the stamp columns are not in the SET list.
        /// Call Update_LastUp afterwards if other forms should see the edit through
        /// Chek_AllReady_Updated.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string SQL = @"update tbl_GMzyMostr set Nam_GMzyMostr=@_Nam_GMzyMostr,
                                                Cod_GMzyMostr=@_Cod_GMzyMostr,
Cd_Moen_Haz_GMzyMostr=@_Cd_Moen_Haz_GMzyMostr,
Cd_Tafsl_Haz_GMzyMostr=@_Cd_Tafsl_Haz_GMzyMostr,
Name_tbl_Hesab_Haz_GMzyMostr=@_Name_tbl_Hesab_Haz_GMzyMostr,
ID_tbl_Hesab_Haz_GMzyMostr=@_ID_tbl_Hesab_Haz_GMzyMostr,
                                                Typ_GMzyMostr=@_Typ_GMzyMostr,

                                                chkMalyat_GMzyMostr=@_chkMalyat_GMzyMostr,
                                                chkLst_Malyat_GMzyMostr=@_chkLst_Malyat_GMzyMostr,
                                                chkBime_GMzyMostr=@_chkBime_GMzyMostr,
                                                chkLst_Bime_GMzyMostr=@_chkLst_Bime_GMzyMostr,
                                                chkApply_Fish_GMzyMostr=@_chkApply_Fish_GMzyMostr
                                                where ID_tbl_GMzyMostr=@_ID_tbl_GMzyMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_GMzyMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_GMzyMostr;
            cmd.Parameters.AddWithValue("_Nam_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Nam_GMzyMostr;
            cmd.Parameters.AddWithValue("_Cod_GMzyMostr", System.Data.SqlDbType.Int).Value = _Cod_GMzyMostr;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_GMzyMostr", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_GMzyMostr", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_GMzyMostr;
            cmd.Parameters.AddWithValue("_Typ_GMzyMostr", System.Data.SqlDbType.Int).Value = _Typ_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkMalyat_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkMalyat_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Malyat_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Malyat_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkBime_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkBime_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Bime_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Bime_GMzyMostr;
            cmd.Parameters.AddWithValue("_chkApply_Fish_GMzyMostr", System.Data.SqlDbType.Bit).Value = _chkApply_Fish_GMzyMostr;
            docommand(SQL);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Restamps the row and ignores the _ID_tbl_Users_Up field for the user column.
        /// </summary>
        public void Update_LastUp()
        {
            DataAccessLayer.connect();
            string SQL = @"update tbl_GMzyMostr set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_GMzyMostr=@_ID_tbl_GMzyMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_GMzyMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_GMzyMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // The user id is parsed from the first row of GlobalVars.dtPermissionUser. An empty
            // table or a non-numeric cell throws before the statement is run; a cell reading 3
            // stores 3.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(SQL);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row matched by key; with an unknown key, the statement affects nothing.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string SQL = @"delete tbl_GMzyMostr where ID_tbl_GMzyMostr=@_ID_tbl_GMzyMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_GMzyMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_GMzyMostr;
            docommand(SQL);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The query string is run unchanged through dataselect, and the Clear also drops any
        /// parameters left on cmd.
        /// </summary>
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable result = new System.Data.DataTable();
            DataAccessLayer.connect();
            result = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return result;
        }
        /// <summary>
        /// Returns true only when the row still exists and its stamp agrees with dt_Old, whose
        /// first row must carry ID_tbl_Users_Up, Dt_Up and Tm_Up.
        /// </summary>
        public bool Chek_AllReady_Updated(System.Data.DataTable dt_Old, long ID_tbl_GMzyMostr1)
        {
            try
            {
                ShamsiDate Sh = new ShamsiDate();
                System.Data.DataTable dt = new System.Data.DataTable();
                // The key is a long, so the text built here holds only digits and an optional
                // minus sign.
                dt = select("select ID_tbl_GMzyMostr from tbl_GMzyMostr where ID_tbl_GMzyMostr=" + ID_tbl_GMzyMostr1.ToString());
                // A missing row shows the deletion message and returns false before any stamp is
                // read.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The row can vanish between this read and the existence check; Rows[0] then
                // throws and the catch returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_GMzyMostr where ID_tbl_GMzyMostr=" + ID_tbl_GMzyMostr1.ToString());
                // NULL reads as an empty string. A stored user of 0 or empty means the row was
                // never restamped, so it passes with no further checks.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // Text comparison: stored 9 against old 9 continues to the date check, while
                // stored 9 against old 4 shows the edit message.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای غیر مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The stored and old date strings go to ShamsiDate; if it returns false, the edit
                // message is shown.
                if (!Sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای غیر مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time strings are checked last, so a row passes only when user, date and time
                // all agree.
                if (!Sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای غیر مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as dt_Old with no rows or without a stamp column, shows its
                // message, and false is returned just as for a conflict.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }



    }
}
