/*
 * Maps one row of tbl_KosMostr to public fields and writes it through the inherited
 * DataAccessLayer command. Each write follows the same sequence: open the connection, bind the
 * fields as parameters, run the statement, clear the parameters and disconnect. Insert stores
 * every field, including the last-update stamp (Dt_Up, Tm_Up, ID_tbl_Users_Up). Update rewrites
 * only the data columns, and Update_LastUp rewrites only the stamp, so a caller runs them as
 * separate calls. Chek_AllReady_Updated compares the stored stamp with a copy the caller read
 * earlier and refuses the edit when the row is gone or the stamp differs.
 */
using DataLayer;
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
namespace ClassLayer.Hogog
{
    public class tbl_KosMostr_Class : DataAccessLayer
    {
        /// <summary>
        /// Key used by Update, Update_LastUp and Delete. Insert neither binds nor assigns it, so
        /// after an insert this field still holds whatever it held before.
        /// </summary>
        public int _ID_tbl_KosMostr = 0;

        public string _Nam_KosMostr;
        public int _Cod_KosMostr = 0;
        /// <summary>
        /// The three rdo flags are separate bit columns stored exactly as given; nothing in this
        /// class keeps them exclusive of one another.
        /// </summary>
        public bool _rdoKosMostr1 = false;
        public bool _rdoKosMostr2 = false;
        public bool _rdoKosMostr3 = false;
        public string _Cd_Moen_Haz_KosMostr = "";
        public string _Cd_Tafsl_Haz_KosMostr = "";
        public string _Name_tbl_Hesab_Haz_KosMostr = "";
        public long _ID_tbl_Hesab_Haz_KosMostr = 0;
        public bool _chkMalyat_KosMostr = false;
        public bool _chkBime_KosMostr = false;
        public bool _chkNomayesh_Fish_KosMostr = false;
        public bool _chkHaz_KosMostr = false;
        /// <summary>
        /// The stamp fields are written only by Insert and Update_LastUp. Update_LastUp ignores
        /// _ID_tbl_Users_Up and uses the logged-in user instead.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        /// <summary>
        /// Binds all sixteen data and stamp fields. The parameter names must match the @ names in
        /// the statement text one for one, while the order of the AddWithValue calls does not
        /// matter.
        /// </summary>
        public void Insert()
        {
            connect();
            var q = @"insert into tbl_KosMostr(Nam_KosMostr,
                                                Cod_KosMostr,
                                                rdoKosMostr1,
                                                rdoKosMostr2,
                                                rdoKosMostr3,
Cd_Moen_Haz_KosMostr,
Cd_Tafsl_Haz_KosMostr,
Name_tbl_Hesab_Haz_KosMostr,
ID_tbl_Hesab_Haz_KosMostr,
                                                chkMalyat_KosMostr,
                                                chkBime_KosMostr,
                                                chkNomayesh_Fish_KosMostr,
                                                chkHaz_KosMostr,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Nam_KosMostr,@_Cod_KosMostr,
                                                @_rdoKosMostr1,
                                                @_rdoKosMostr2,
                                                @_rdoKosMostr3,
@_Cd_Moen_Haz_KosMostr,
@_Cd_Tafsl_Haz_KosMostr,
@_Name_tbl_Hesab_Haz_KosMostr,
@_ID_tbl_Hesab_Haz_KosMostr,
                                                @_chkMalyat_KosMostr,
                                                @_chkBime_KosMostr,
                                                @_chkNomayesh_Fish_KosMostr,
                                                @_chkHaz_KosMostr,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // _Nam_KosMostr is the only string field with no default. SqlClient treats a null
            // parameter value as not supplied, so the field must be set before Insert or Update
            // runs.
            cmd.Parameters.AddWithValue("_Nam_KosMostr", SqlDbType.NVarChar).Value = _Nam_KosMostr;
            cmd.Parameters.AddWithValue("_Cod_KosMostr", SqlDbType.Int).Value = _Cod_KosMostr;
            cmd.Parameters.AddWithValue("_rdoKosMostr1", SqlDbType.Bit).Value = _rdoKosMostr1;
            cmd.Parameters.AddWithValue("_rdoKosMostr2", SqlDbType.Bit).Value = _rdoKosMostr2;
            cmd.Parameters.AddWithValue("_rdoKosMostr3", SqlDbType.Bit).Value = _rdoKosMostr3;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_KosMostr", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_KosMostr", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_KosMostr", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_KosMostr", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_chkMalyat_KosMostr", SqlDbType.Bit).Value = _chkMalyat_KosMostr;
            cmd.Parameters.AddWithValue("_chkBime_KosMostr", SqlDbType.Bit).Value = _chkBime_KosMostr;
            cmd.Parameters.AddWithValue("_chkNomayesh_Fish_KosMostr", SqlDbType.Bit).Value = _chkNomayesh_Fish_KosMostr;
            cmd.Parameters.AddWithValue("_chkHaz_KosMostr", SqlDbType.Bit).Value = _chkHaz_KosMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(q);
            // cmd belongs to the base object and is reused by every method here. Leftover
            // parameters would be sent again by the next call, and adding the same names twice
            // makes that statement fail.
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites the thirteen data columns of the row whose key is _ID_tbl_KosMostr and leaves
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up unchanged. A key matching no row changes nothing.
        /// </summary>
        public void Update()
        {
            connect();
            var q = @"update tbl_KosMostr set Nam_KosMostr=@_Nam_KosMostr,
                                                Cod_KosMostr=@_Cod_KosMostr,
                                                rdoKosMostr1=@_rdoKosMostr1,
                                                rdoKosMostr2=@_rdoKosMostr2,
                                                rdoKosMostr3=@_rdoKosMostr3,
Cd_Moen_Haz_KosMostr=@_Cd_Moen_Haz_KosMostr,
Cd_Tafsl_Haz_KosMostr=@_Cd_Tafsl_Haz_KosMostr,
Name_tbl_Hesab_Haz_KosMostr=@_Name_tbl_Hesab_Haz_KosMostr,
ID_tbl_Hesab_Haz_KosMostr=@_ID_tbl_Hesab_Haz_KosMostr,
                                                chkMalyat_KosMostr=@_chkMalyat_KosMostr,
                                                chkBime_KosMostr=@_chkBime_KosMostr,
                                                chkNomayesh_Fish_KosMostr=@_chkNomayesh_Fish_KosMostr,
                                                chkHaz_KosMostr=@_chkHaz_KosMostr
                                                where ID_tbl_KosMostr=@_ID_tbl_KosMostr";
            // The key is bound alongside the data fields; only its name has to match
            // @_ID_tbl_KosMostr in the WHERE clause.
            cmd.Parameters.AddWithValue("_ID_tbl_KosMostr", SqlDbType.Int).Value = _ID_tbl_KosMostr;
            cmd.Parameters.AddWithValue("_Nam_KosMostr", SqlDbType.NVarChar).Value = _Nam_KosMostr;
            cmd.Parameters.AddWithValue("_Cod_KosMostr", SqlDbType.Int).Value = _Cod_KosMostr;
            cmd.Parameters.AddWithValue("_rdoKosMostr1", SqlDbType.Bit).Value = _rdoKosMostr1;
            cmd.Parameters.AddWithValue("_rdoKosMostr2", SqlDbType.Bit).Value = _rdoKosMostr2;
            cmd.Parameters.AddWithValue("_rdoKosMostr3", SqlDbType.Bit).Value = _rdoKosMostr3;
            cmd.Parameters.AddWithValue("_Cd_Moen_Haz_KosMostr", SqlDbType.NVarChar).Value = _Cd_Moen_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Haz_KosMostr", SqlDbType.NVarChar).Value = _Cd_Tafsl_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Haz_KosMostr", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Haz_KosMostr", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Haz_KosMostr;
            cmd.Parameters.AddWithValue("_chkMalyat_KosMostr", SqlDbType.Bit).Value = _chkMalyat_KosMostr;
            cmd.Parameters.AddWithValue("_chkBime_KosMostr", SqlDbType.Bit).Value = _chkBime_KosMostr;
            cmd.Parameters.AddWithValue("_chkNomayesh_Fish_KosMostr", SqlDbType.Bit).Value = _chkNomayesh_Fish_KosMostr;
            cmd.Parameters.AddWithValue("_chkHaz_KosMostr", SqlDbType.Bit).Value = _chkHaz_KosMostr;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Writes only the stamp, which is what Chek_AllReady_Updated later compares. The user
        /// column takes ID_tbl_Users from the first row of GlobalVars.dtPermissionUser, so that
        /// table needs at least one row whose value parses as an int. Otherwise the indexer or
        /// int.Parse throws before docommand runs.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            var q = @"update tbl_KosMostr set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_KosMostr=@_ID_tbl_KosMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_KosMostr", SqlDbType.Int).Value = _ID_tbl_KosMostr;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes the row keyed by _ID_tbl_KosMostr. Left at its default of 0, the field matches
        /// only a row whose key is 0.
        /// </summary>
        public void Delete()
        {
            connect();
            var q = @"delete tbl_KosMostr where ID_tbl_KosMostr=@_ID_tbl_KosMostr";
            cmd.Parameters.AddWithValue("_ID_tbl_KosMostr", SqlDbType.Int).Value = _ID_tbl_KosMostr;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the query text as given, with no parameters of its own. The Clear afterwards also
        /// drops any parameters a caller had added to cmd beforehand.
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
        /// Returns true only when the row keyed by ID_tbl_KosMostr1 still exists and its stamp
        /// agrees with the first row of dt_Old. dt_Old must carry Dt_Up, Tm_Up and ID_tbl_Users_Up
        /// columns. Each failed check shows a message box and returns false. Any exception, such as
        /// an empty dt_Old, is shown and also yields false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_KosMostr1)
        {
            try
            {
                ShamsiDate date = new ShamsiDate();
                DataTable dt = new DataTable();
                // The key is concatenated into the text. As a long, its ToString output holds only
                // digits and an optional minus sign.
                dt = select(@"select ID_tbl_KosMostr from tbl_KosMostr where ID_tbl_KosMostr=" + ID_tbl_KosMostr1.ToString());
                // Checking existence first lets the Rows[0] reads below find a row. If the row
                // vanishes between the two queries, the indexer throws and the catch returns
                // false.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات مستمر توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                dt = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_KosMostr where ID_tbl_KosMostr=" + ID_tbl_KosMostr1.ToString());

                // A NULL column reads back as an empty string through ToString, so an empty or 0
                // user means the row was never stamped and there is nothing to compare. Example:
                // stored 0 against an old value of 12 still returns true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;
                // Users are compared as text. Stored 5 against old 7 stops here with false, while
                // 5 against 5 goes on to the date and then the time.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Date and time comparisons are left to ShamsiDate, and a false from either is
                // treated as a change made since dt_Old was read. Only when both pass does the
                // method reach true.
                if (!date.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                if (!date.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".کسورات مستمر توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }



                return true;
            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
    }
}
