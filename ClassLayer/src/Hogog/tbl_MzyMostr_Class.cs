/*
 * Stores and edits rows of tbl_MzyMostr through the inherited DataAccessLayer command. Callers
 * fill the public fields and then call Insert, Update, Update_LastUp or Delete. Each of these
 * opens the connection, binds the fields it needs as named parameters, runs one statement, clears
 * the parameters and disconnects. Insert and Update_LastUp write the audit columns Dt_Up, Tm_Up
 * and ID_tbl_Users_Up, but Update does not. Chek_AllReady_Updated compares those audit columns
 * with a snapshot the caller read earlier. It returns false, after warning the user, when the row
 * is gone or its stamp no longer matches.
 */
using System;
using System.Data;
using DataLayer;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Hogog
{
    /// <summary>
    /// Each field maps to the table column of the same name without the leading underscore. The
    /// values stay on the instance between calls, so one object can be filled once and then used
    /// for several statements.
    /// </summary>
    public class tbl_MzyMostr_Class : DataAccessLayer
    {
        /// <summary>
        /// Key used in the where clause of Update, Update_LastUp and Delete. Insert does not send
        /// it.
        /// </summary>
        public int _ID_tbl_MzyMostr;
        public string _Nam_MzyMostr;
        public int _Cod_MzyMostr;
        public Boolean _rdoMzyMostr1;
        public int _Day_MzyMostr;
        public int _Houer_MzyMostr;
        public Boolean _rdoMzyMostr2;
        public Boolean _rdoMzyMostr3;
        /// <summary>
        /// These fields start as empty text and zero, so they already hold a value to bind if the
        /// caller never assigns them.
        /// </summary>
        public string _Cd_Moen_Haz_MzyMostr = "";
        public string _Cd_Tafsl_Haz_MzyMostr = "";
        public string _Name_tbl_Hesab_Haz_MzyMostr = "";
        public Int64 _ID_tbl_Hesab_Haz_MzyMostr = 0;
        public int _Typ_MzyMostr = 0;

        /// <summary>
        /// Each flag is bound as a Bit parameter in both Insert and Update.
        /// </summary>
        public Boolean _chkMalyat_MzyMostr;
        public Boolean _chkBime_MzyMostr;
        public Boolean _chkEydi_MzyMostr;
        public Boolean _chkPayankar_MzyMostr;
        public Boolean _chkEzefeK_MzyMostr;
        public Boolean _chkLst_Malyat_MzyMostr;
        public Boolean _chkLst_Bime_MzyMostr;
        public Boolean _chkApply_Fish_MzyMostr;

        /// <summary>
        /// Audit stamp: date and time as text, plus a user id. Insert writes all three from these
        /// fields. Update_LastUp writes the date and time from here but takes the user id from
        /// GlobalVars instead of _ID_tbl_Users_Up.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Writes a new row from every field except _ID_tbl_MzyMostr. It returns nothing, so the
        /// new row's key is not read back into the instance.
        /// </summary>
        public void Insert()
        {
            connect();

            // The column list and the values list are matched by position. A column added to one
            // list must go in the same place in the other, and it also needs a matching
            // AddWithValue below.
            string strqry = @"insert into tbl_MzyMostr(Nam_MzyMostr,
                                                Cod_MzyMostr,
                                                rdoMzyMostr1,
                                                Day_MzyMostr,
                                                Houer_MzyMostr,
                                                rdoMzyMostr2,
                                                rdoMzyMostr3,
Cd_Moen_Haz_MzyMostr,
Cd_Tafsl_Haz_MzyMostr,
Name_tbl_Hesab_Haz_MzyMostr,
ID_tbl_Hesab_Haz_MzyMostr,
                                                Typ_MzyMostr,

                                                chkMalyat_MzyMostr,
                                                chkBime_MzyMostr,
                                                chkEydi_MzyMostr,
                                                chkPayankar_MzyMostr,
                                                chkEzefeK_MzyMostr,
                                                chkLst_Malyat_MzyMostr,
                                                chkLst_Bime_MzyMostr,
                                                chkApply_Fish_MzyMostr,

                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Nam_MzyMostr,@_Cod_MzyMostr,
                                                @_rdoMzyMostr1,
                                                @_Day_MzyMostr,
                                                @_Houer_MzyMostr,
                                                @_rdoMzyMostr2,
                                                @_rdoMzyMostr3,
@_Cd_Moen_Haz_MzyMostr,
@_Cd_Tafsl_Haz_MzyMostr,
@_Name_tbl_Hesab_Haz_MzyMostr,
@_ID_tbl_Hesab_Haz_MzyMostr,
                                                @_Typ_MzyMostr,

                                                @_chkMalyat_MzyMostr,
                                                @_chkBime_MzyMostr,
                                                @_chkEydi_MzyMostr,
                                                @_chkPayankar_MzyMostr,
                                                @_chkEzefeK_MzyMostr,
                                                @_chkLst_Malyat_MzyMostr,
                                                @_chkLst_Bime_MzyMostr,
                                                @_chkApply_Fish_MzyMostr,

                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // AddWithValue takes the SqlDbType enum as its initial value, and the chained .Value
            // assignment then replaces it with the field. So the parameter's type comes from the
            // C# type of the field. Parameters are matched to the query by name, so their order
            // here does not matter.
            cmd.Parameters.AddWithValue("_Nam_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Nam_MzyMostr;
            cmd.Parameters.AddWithValue("_Cod_MzyMostr", System.Data.SqlDbType.Int).Value = _Cod_MzyMostr;
            cmd.Parameters.AddWithValue("_rdoMzyMostr1", System.Data.SqlDbType.Bit).Value = _rdoMzyMostr1;
            cmd.Parameters.AddWithValue("_Day_MzyMostr", System.Data.SqlDbType.Int).Value = _Day_MzyMostr;
            cmd.Parameters.AddWithValue("_Houer_MzyMostr", System.Data.SqlDbType.Int).Value = _Houer_MzyMostr;
            cmd.Parameters.AddWithValue("_rdoMzyMostr2", System.Data.SqlDbType.Bit).Value = _rdoMzyMostr2;
            cmd.Parameters.AddWithValue("_rdoMzyMostr3", System.Data.SqlDbType.Bit).Value = _rdoMzyMostr3;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_MzyMostr", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_Typ_MzyMostr", System.Data.SqlDbType.Int).Value = _Typ_MzyMostr;

            cmd.Parameters.AddWithValue("_chkMalyat_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkMalyat_MzyMostr;
            cmd.Parameters.AddWithValue("_chkBime_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkBime_MzyMostr;
            cmd.Parameters.AddWithValue("_chkEydi_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkEydi_MzyMostr;
            cmd.Parameters.AddWithValue("_chkPayankar_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkPayankar_MzyMostr;
            cmd.Parameters.AddWithValue("_chkEzefeK_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkEzefeK_MzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Malyat_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Malyat_MzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Bime_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Bime_MzyMostr;
            cmd.Parameters.AddWithValue("_chkApply_Fish_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkApply_Fish_MzyMostr;



            // In Insert, the user id comes from _ID_tbl_Users_Up as set by the caller, not from
            // GlobalVars as in Update_LastUp.
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = _ID_tbl_Users_Up;


            docommand(strqry);
            // cmd is shared by every method of this instance. Clearing it after the statement lets
            // the next call add parameters with the same names from an empty list.
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Overwrites every data column of the row whose key is _ID_tbl_MzyMostr. The audit columns
        /// are left as they were, so refreshing the stamp takes a separate call to Update_LastUp.
        /// </summary>
        public void Update()
        {
            connect();

            // If no row has this key, the statement matches nothing and changes no data.
            string strqry = @"update tbl_MzyMostr set Nam_MzyMostr=@_Nam_MzyMostr,
                                                Cod_MzyMostr=@_Cod_MzyMostr,
                                                rdoMzyMostr1=@_rdoMzyMostr1,
                                                Day_MzyMostr=@_Day_MzyMostr,
                                                Houer_MzyMostr=@_Houer_MzyMostr,
                                                rdoMzyMostr2=@_rdoMzyMostr2,
                                                rdoMzyMostr3=@_rdoMzyMostr3,
Cd_Moen_Haz_MzyMostr=@_Cd_Moen_Haz_MzyMostr,
Cd_Tafsl_Haz_MzyMostr=@_Cd_Tafsl_Haz_MzyMostr,
Name_tbl_Hesab_Haz_MzyMostr=@_Name_tbl_Hesab_Haz_MzyMostr,
ID_tbl_Hesab_Haz_MzyMostr=@_ID_tbl_Hesab_Haz_MzyMostr,
                                                Typ_MzyMostr=@_Typ_MzyMostr,

                                                chkMalyat_MzyMostr=@_chkMalyat_MzyMostr,
                                                chkBime_MzyMostr=@_chkBime_MzyMostr,
                                                chkEydi_MzyMostr=@_chkEydi_MzyMostr,
                                                chkPayankar_MzyMostr=@_chkPayankar_MzyMostr,
                                                chkEzefeK_MzyMostr=@_chkEzefeK_MzyMostr,
                                                chkLst_Malyat_MzyMostr=@_chkLst_Malyat_MzyMostr,
                                                chkLst_Bime_MzyMostr=@_chkLst_Bime_MzyMostr,
                                                chkApply_Fish_MzyMostr=@_chkApply_Fish_MzyMostr
                                                where ID_tbl_MzyMostr=@_ID_tbl_MzyMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_MzyMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_MzyMostr;
            cmd.Parameters.AddWithValue("_Nam_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Nam_MzyMostr;
            cmd.Parameters.AddWithValue("_Cod_MzyMostr", System.Data.SqlDbType.Int).Value = _Cod_MzyMostr;
            cmd.Parameters.AddWithValue("_rdoMzyMostr1", System.Data.SqlDbType.Bit).Value = _rdoMzyMostr1;
            cmd.Parameters.AddWithValue("_Day_MzyMostr", System.Data.SqlDbType.Int).Value = _Day_MzyMostr;
            cmd.Parameters.AddWithValue("_Houer_MzyMostr", System.Data.SqlDbType.Int).Value = _Houer_MzyMostr;
            cmd.Parameters.AddWithValue("_rdoMzyMostr2", System.Data.SqlDbType.Bit).Value = _rdoMzyMostr2;
            cmd.Parameters.AddWithValue("_rdoMzyMostr3", System.Data.SqlDbType.Bit).Value = _rdoMzyMostr3;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Moen_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_MzyMostr", System.Data.SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_MzyMostr", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_MzyMostr;
            cmd.Parameters.AddWithValue("_Typ_MzyMostr", System.Data.SqlDbType.Int).Value = _Typ_MzyMostr;

            cmd.Parameters.AddWithValue("_chkMalyat_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkMalyat_MzyMostr;
            cmd.Parameters.AddWithValue("_chkBime_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkBime_MzyMostr;
            cmd.Parameters.AddWithValue("_chkEydi_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkEydi_MzyMostr;
            cmd.Parameters.AddWithValue("_chkPayankar_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkPayankar_MzyMostr;
            cmd.Parameters.AddWithValue("_chkEzefeK_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkEzefeK_MzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Malyat_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Malyat_MzyMostr;
            cmd.Parameters.AddWithValue("_chkLst_Bime_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkLst_Bime_MzyMostr;
            cmd.Parameters.AddWithValue("_chkApply_Fish_MzyMostr", System.Data.SqlDbType.Bit).Value = _chkApply_Fish_MzyMostr;


            docommand(strqry);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Restamps only the audit columns of the row whose key is _ID_tbl_MzyMostr. The caller
        /// sets _Dt_Up and _Tm_Up beforehand.
        /// </summary>
        public void Update_LastUp()
        {
            connect();

            string strqry = @"update tbl_MzyMostr set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_MzyMostr=@_ID_tbl_MzyMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_MzyMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_MzyMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", System.Data.SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", System.Data.SqlDbType.NVarChar).Value = _Tm_Up;
            // Reads ID_tbl_Users from the first row of GlobalVars.dtPermissionUser. That table
            // must have a row holding a value int.Parse accepts; otherwise an exception is thrown
            // before the statement runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", System.Data.SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(strqry);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key is _ID_tbl_MzyMostr. A key that matches nothing deletes
        /// nothing.
        /// </summary>
        public void Delete()
        {
            connect();

            string strqry = @"delete tbl_MzyMostr where ID_tbl_MzyMostr=@_ID_tbl_MzyMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_MzyMostr", System.Data.SqlDbType.Int).Value = _ID_tbl_MzyMostr;
            docommand(strqry);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the caller's query text as given, with no parameters, and returns the resulting
        /// table. The empty DataTable created first is replaced by the result of dataselect.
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
        /// Compares the stored row with dt_Old, the caller's earlier snapshot. dt_Old must have a
        /// first row with Dt_Up, Tm_Up and ID_tbl_Users_Up. Returns true when the row still exists
        /// and its stamp matches or was never set. Returns false, after showing a warning, in every
        /// other case, including any exception.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, Int64 ID_tbl_MzyMostr1)
        {
            try
            {
                ShamsiDate cls_check = new ShamsiDate();
                DataTable dt = new DataTable();

                // The first query only checks that the row exists. No rows means it was deleted
                // since the snapshot, so a warning is shown and false is returned before any stamp
                // is read.
                dt = select("select ID_tbl_MzyMostr from tbl_MzyMostr where ID_tbl_MzyMostr=" + ID_tbl_MzyMostr1);
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reads the current stamp to compare with dt_Old.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_MzyMostr where ID_tbl_MzyMostr=" + ID_tbl_MzyMostr1);

                // A stored user id of "" (what ToString gives for a database null) or "0" means
                // the row was never stamped. There is nothing to compare, so the method returns
                // true without looking at dt_Old.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // Checks run in order: user id as text, then date through
                // ShamsiDate.Check_Date_IS_Equal_Or_No, then time through Check_Time. The first
                // check that fails shows the same warning and returns false. For example, stored
                // "7" against snapshot "7" goes on to the date test, while snapshot "4" stops
                // here.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else if (cls_check.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else if (cls_check.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مزایای مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                else
                {
                    // Reached only when the user id, date and time checks all passed.
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any failure ends here, such as a dt_Old with no rows or missing columns, or a
                // database error. The exception text is shown and false is returned, so a failed
                // check is treated like a conflicting edit.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

    }
}
