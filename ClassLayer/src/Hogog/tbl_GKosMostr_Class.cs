/*
 * Stores and checks one tbl_GKosMostr row held in the public fields. Insert, Update, Update_LastUp
 * and Delete each open the connection inherited from DataAccessLayer, bind field values to the
 * inherited cmd, pass the SQL text to docommand, clear the parameters and disconnect. Update
 * writes only the data columns. The Dt_Up, Tm_Up and ID_tbl_Users_Up stamp columns are written by
 * Insert and afterwards only by Update_LastUp. Chek_AllReady_Updated compares the stored stamp
 * with a copy read earlier, so an edit saved by Update alone is not seen by that check until
 * Update_LastUp has restamped the row.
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
    /// Callers set the fields and then call a method; nothing is reset afterwards, so the values
    /// carry over to the next call on the same instance.
    /// </summary>
    public class tbl_GKosMostr_Class : DataAccessLayer
    {
        /// <summary>
        /// Matched by the WHERE clause of Update, Update_LastUp and Delete; Insert does not send
        /// it, so its value has no effect on a new row.
        /// </summary>
        public int _ID_tbl_GKosMostr;
        /// <summary>
        /// Has no initializer, so it is null until set; a null Value is not converted to DBNull,
        /// and SqlClient then rejects the command for an unsupplied parameter.
        /// </summary>
        public string _Nam_GKosMostr;
        public int _Cod_GKosMostr;
        /// <summary>
        /// Fields with an empty-string default are sent as empty strings, not NULL, when left
        /// unset.
        /// </summary>
        public string _Cd_Moen_Haz_GKosMostr = "";
        public string _Cd_Tafsl_Haz_GKosMostr = "";
        public string _Name_tbl_Hesab_Haz_GKosMostr = "";
        public Int64 _ID_tbl_Hesab_Haz_GKosMostr = 0;
        public bool _chkMalyat_GKosMostr;
        public bool _chkBime_GKosMostr;
        /// <summary>
        /// Insert writes all three stamp fields. Update_LastUp uses the date and time but takes the
        /// user from GlobalVars, so _ID_tbl_Users_Up is read only by Insert; left at 0, it makes
        /// Chek_AllReady_Updated accept the row without comparing dates.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;



        public void Insert()
        {
            DataAccessLayer.connect();
            string SQL = @"insert into tbl_GKosMostr(Nam_GKosMostr,
                                                Cod_GKosMostr,
Cd_Moen_Haz_GKosMostr,
Cd_Tafsl_Haz_GKosMostr,
Name_tbl_Hesab_Haz_GKosMostr,
ID_tbl_Hesab_Haz_GKosMostr,
                                                chkMalyat_GKosMostr,
                                                chkBime_GKosMostr,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Nam_GKosMostr,@_Cod_GKosMostr,
@_Cd_Moen_Haz_GKosMostr,
@_Cd_Tafsl_Haz_GKosMostr,
@_Name_tbl_Hesab_Haz_GKosMostr,
@_ID_tbl_Hesab_Haz_GKosMostr,
                                                @_chkMalyat_GKosMostr,
                                                @_chkBime_GKosMostr,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // Each placeholder in the VALUES list needs a parameter of the same name bound here
            // before docommand runs; if one is missing, the command fails.
            cmd.Parameters.AddWithValue("_Nam_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Nam_GKosMostr;
            cmd.Parameters.AddWithValue("_Cod_GKosMostr", System.Data.SqlDbType.Int).Value = _Cod_GKosMostr;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_GKosMostr", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_chkMalyat_GKosMostr", System.Data.SqlDbType.Bit).Value = _chkMalyat_GKosMostr;
            cmd.Parameters.AddWithValue("_chkBime_GKosMostr", System.Data.SqlDbType.Bit).Value = _chkBime_GKosMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(SQL);
            // Clearing after the run leaves cmd empty for the next method; without it, parameters
            // from this call would sit beside the next call's ones.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites the data columns of the row keyed by _ID_tbl_GKosMostr and keeps its stamp,
        /// so the change stays invisible to Chek_AllReady_Updated until Update_LastUp runs. An
        /// unknown key matches no row.
        /// </summary>
        public void Update()
        {
            DataAccessLayer.connect();
            string SQL = @"update tbl_GKosMostr set Nam_GKosMostr=@_Nam_GKosMostr,
                                                Cod_GKosMostr=@_Cod_GKosMostr,
Cd_Moen_Haz_GKosMostr=@_Cd_Moen_Haz_GKosMostr,
Cd_Tafsl_Haz_GKosMostr=@_Cd_Tafsl_Haz_GKosMostr,
Name_tbl_Hesab_Haz_GKosMostr=@_Name_tbl_Hesab_Haz_GKosMostr,
ID_tbl_Hesab_Haz_GKosMostr=@_ID_tbl_Hesab_Haz_GKosMostr,
                                                chkMalyat_GKosMostr=@_chkMalyat_GKosMostr,
                                                chkBime_GKosMostr=@_chkBime_GKosMostr
                                                where ID_tbl_GKosMostr=@_ID_tbl_GKosMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_GKosMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_GKosMostr;
            cmd.Parameters.AddWithValue("_Nam_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Nam_GKosMostr;
            cmd.Parameters.AddWithValue("_Cod_GKosMostr", System.Data.SqlDbType.Int).Value = _Cod_GKosMostr;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_GKosMostr", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_GKosMostr", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_GKosMostr;
            cmd.Parameters.AddWithValue("_chkMalyat_GKosMostr", System.Data.SqlDbType.Bit).Value = _chkMalyat_GKosMostr;
            cmd.Parameters.AddWithValue("_chkBime_GKosMostr", System.Data.SqlDbType.Bit).Value = _chkBime_GKosMostr;
            docommand(SQL);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update_LastUp()
        {
            DataAccessLayer.connect();
            string SQL = @"update tbl_GKosMostr set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_GKosMostr=@_ID_tbl_GKosMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_GKosMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_GKosMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // Rows[0] throws if the table is empty, and int.Parse throws if the cell is empty or
            // not a whole number; a cell holding 12 stores 12.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(SQL);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// After this, Chek_AllReady_Updated on the same key finds no row and reports it as
        /// deleted.
        /// </summary>
        public void Delete()
        {
            DataAccessLayer.connect();
            string SQL = @"delete tbl_GKosMostr where ID_tbl_GKosMostr=@_ID_tbl_GKosMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_GKosMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_GKosMostr;
            docommand(SQL);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the text as given and binds no parameters, so every value must already be inside
        /// the query string.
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
        /// dt_Old must hold at least one row with ID_tbl_Users_Up, Dt_Up and Tm_Up columns from an
        /// earlier read of this row. Each false result follows a message box.
        /// </summary>
        public bool Chek_AllReady_Updated(System.Data.DataTable dt_Old, long ID_tbl_GKosMostr1)
        {
            try
            {
                ShamsiDate Sh = new ShamsiDate();
                System.Data.DataTable dt = new System.Data.DataTable();
                dt = select("select ID_tbl_GKosMostr from tbl_GKosMostr where ID_tbl_GKosMostr=" + ID_tbl_GKosMostr1.ToString());
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات غیر مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // If the row is removed between the two queries, Rows[0] throws and the catch
                // returns false.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_GKosMostr where ID_tbl_GKosMostr=" + ID_tbl_GKosMostr1.ToString());
                // A NULL column gives an empty string. A stored user of 0, the Insert default,
                // passes without the date and time checks, whatever dt_Old holds.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // The user ids are compared as text: stored 7 against old 5 fails, while 5 against
                // 5 moves on to the date check.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات غیر مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // ShamsiDate does the date and time comparisons, and the row passes only when both
                // return true.
                if (!Sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات غیر مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!Sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات غیر مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as an empty dt_Old or a missing column, ends here with its
                // message, and the false result looks to the caller like a conflict.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }



    }
}
