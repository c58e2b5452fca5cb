/*
 * Reads and writes rows of table tbl_Sarbar_Tld through public fields and parameterized SQL
 * insert, update and delete commands, plus a select that runs whatever query text it is given. The
 * methods come in two parallel sets. One set opens and closes its own connection around the shared
 * cmd command. The other set runs on cmd1 without opening anything, returns a bool and turns
 * exceptions into false. Every update and delete matches on both the row id and
 * GlobalVars.Global_ID_tbl_SalMaly. The last-update stamp (Dt_Up, Tm_Up, ID_tbl_Users_Up) is
 * written separately from the data columns, and Chek_AllReady_Updated compares that stamp with an
 * earlier snapshot to notice edits made by another form.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace ClassLayer.Tolid
{
    /// <summary>
    /// Holds one tbl_Sarbar_Tld row in public fields that callers fill before a write. It inherits
    /// connect, disconnect, cmd, cmd1 and the docommand/dataselect helpers from DataAccessLayer, so
    /// every method here shares that base state.
    /// </summary>
    public class tbl_Sarbar_Tld_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key. Insert does not send it, so it only matters for Update, Update_LastUp, Delete
        /// and their transaction forms, which all use it in their WHERE clauses.
        /// </summary>
        public int _ID_tbl_Sarbar_Tld = 0;
        public string _Cd_Moen_Sarbar= "";
        public string _Cd_Tafsl_Sarbar ="";
        public string _Name_tbl_Hesab_Sarbar = ""; 
        public Int64 _ID_tbl_Hesab_Sarbar = 0;
        public int _ID_tbl_Formol_Tld = 0;
        /// <summary>
        /// Starts as null, unlike most string fields here, which start as "". The same is true of
        /// _Dt_C_Sarbar_Tld and _Tm_C_Sarbar_Tld, so callers should set all three before Insert or
        /// Update.
        /// </summary>
        public string _Dt_Sarbar_Tld;
        public bool _St_Sarbar_Tld = false;
        public double _Mblg_Dastmozd_Tld = 0;
        public double _Rate1 = 0;
        public double _Rate2 = 0;
        public double _Rate3 = 0;
        public double _Rate4 = 0;
        public string _Dt_C_Sarbar_Tld;
        public string _Tm_C_Sarbar_Tld;
        /// <summary>
        /// Insert and every WHERE clause read GlobalVars.Global_ID_tbl_SalMaly for this column, not
        /// this field.
        /// </summary>
        public int _ID_tbl_SalMaly = 0;
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Dt_Up and Tm_Up, together with _ID_tbl_Users_Up, form the last-update stamp that
        /// Chek_AllReady_Updated compares against a snapshot.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// Only the two Insert methods send this field. The Update_LastUp methods take the user id
        /// from GlobalVars.dtPermissionUser instead.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;


        /// <summary>
        /// Writes all 19 non-key columns as a new row. It opens the connection, binds each field to
        /// its placeholder, executes, clears the parameters and disconnects, in that order, on the
        /// shared cmd.
        /// </summary>
        public void Insert()
        {
            connect();
            // The column list leaves out ID_tbl_Sarbar_Tld, so the key value is not supplied by
            // this class. The VALUES list names a placeholder for each listed column, in the same
            // order.
            string query = "insert into tbl_Sarbar_Tld(Cd_Moen_Sarbar,\r\n                                                Cd_Tafsl_Sarbar,\r\n                                                Name_tbl_Hesab_Sarbar,\r\n                                                ID_tbl_Hesab_Sarbar,\r\n                                                ID_tbl_Formol_Tld,\r\n                                                Dt_Sarbar_Tld,\r\n                                                St_Sarbar_Tld,\r\n                                                Mblg_Dastmozd_Tld,\r\n                                                Rate1,\r\n                                                Rate2,\r\n                                                Rate3,\r\n                                                Rate4,\r\n                                                Dt_C_Sarbar_Tld,\r\n                                                Tm_C_Sarbar_Tld,\r\n                                                ID_tbl_SalMaly,\r\n                                                ID_tbl_Users,\r\n                                                Dt_Up,\r\n                                                Tm_Up,\r\n                                                ID_tbl_Users_Up)\r\n                                                values" +
                "(@_Cd_Moen_Sarbar,\r\n                                                @_Cd_Tafsl_Sarbar,\r\n                                                @_Name_tbl_Hesab_Sarbar,\r\n                                                @_ID_tbl_Hesab_Sarbar,\r\n                                                @_ID_tbl_Formol_Tld,\r\n                                                @_Dt_Sarbar_Tld,\r\n                                                @_St_Sarbar_Tld,\r\n                                                @_Mblg_Dastmozd_Tld,\r\n                                                @_Rate1,\r\n                                                @_Rate2,\r\n                                                @_Rate3,\r\n                                                @_Rate4,\r\n                                                @_Dt_C_Sarbar_Tld,\r\n                                                @_Tm_C_Sarbar_Tld,\r\n                                                @_ID_tbl_SalMaly,\r\n                                                @_ID_tbl_Users,\r\n                                                @_Dt_Up,\r\n                                                @_Tm_Up,\r\n                                                @_ID_tbl_Users_Up)" +
                "";
            cmd.Parameters.AddWithValue("_Cd_Moen_Sarbar", SqlDbType.NVarChar).Value = _Cd_Moen_Sarbar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Sarbar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Sarbar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Sarbar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Sarbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Sarbar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Sarbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.NVarChar).Value = _ID_tbl_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_St_Sarbar_Tld", SqlDbType.Bit).Value = _St_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Mblg_Dastmozd_Tld", SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
            cmd.Parameters.AddWithValue("_Rate1", SqlDbType.Decimal).Value = _Rate1;
            cmd.Parameters.AddWithValue("_Rate2", SqlDbType.Decimal).Value = _Rate2;
            cmd.Parameters.AddWithValue("_Rate3", SqlDbType.Decimal).Value = _Rate3;
            cmd.Parameters.AddWithValue("_Rate4", SqlDbType.Decimal).Value = _Rate4;
            cmd.Parameters.AddWithValue("_Dt_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_C_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Tm_C_Sarbar_Tld;
            // The stored SalMaly value is the current global one, so a row inserted here is later
            // reachable by Update and Delete only while that global value is unchanged.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;



            // The parameters are cleared after execution because cmd is shared by every method of
            // the class. Parameters left on it would be added again under the same names on the
            // next call.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Rewrites the data columns of one row. It leaves ID_tbl_Users, ID_tbl_SalMaly and the
        /// last-update stamp untouched, so Update_LastUp has to be called separately for
        /// Chek_AllReady_Updated to see the edit.
        /// </summary>
        public void Update()
        {
            connect();
            // The WHERE clause needs both the key and the global SalMaly id. For example, key 12
            // with a global id of 3 changes nothing if row 12 was stored with SalMaly 2.
            string query = "update tbl_Sarbar_Tld set Cd_Moen_Sarbar=@_Cd_Moen_Sarbar,\r\n                                                        Cd_Tafsl_Sarbar=@_Cd_Tafsl_Sarbar,\r\n                                                        Name_tbl_Hesab_Sarbar=@_Name_tbl_Hesab_Sarbar,\r\n                                                        ID_tbl_Hesab_Sarbar=@_ID_tbl_Hesab_Sarbar,\r\n                                                ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld,\r\n                                                Dt_Sarbar_Tld=@_Dt_Sarbar_Tld,\r\n                                                St_Sarbar_Tld=@_St_Sarbar_Tld,\r\n                                                Mblg_Dastmozd_Tld=@_Mblg_Dastmozd_Tld,\r\n                                                Rate1=@_Rate1,\r\n                                                Rate2=@_Rate2,\r\n                                                Rate3=@_Rate3,\r\n                                                Rate4=@_Rate4,\r\n                                                Dt_C_Sarbar_Tld=@_Dt_C_Sarbar_Tld,\r\n                                                Tm_C_Sarbar_Tld=@_Tm_C_Sarbar_Tld\r\n                                                where ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly"; cmd.Parameters.AddWithValue("_Cd_Moen_Sarbar", SqlDbType.NVarChar).Value = _Cd_Moen_Sarbar;
            cmd.Parameters.AddWithValue("_Cd_Tafsl_Sarbar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Sarbar;
            cmd.Parameters.AddWithValue("_Name_tbl_Hesab_Sarbar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Sarbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab_Sarbar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Sarbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.NVarChar).Value = _ID_tbl_Formol_Tld;
            cmd.Parameters.AddWithValue("_Dt_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_St_Sarbar_Tld", SqlDbType.Bit).Value = _St_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Mblg_Dastmozd_Tld", SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
            cmd.Parameters.AddWithValue("_Rate1", SqlDbType.Decimal).Value = _Rate1;
            cmd.Parameters.AddWithValue("_Rate2", SqlDbType.Decimal).Value = _Rate2;
            cmd.Parameters.AddWithValue("_Rate3", SqlDbType.Decimal).Value = _Rate3;
            cmd.Parameters.AddWithValue("_Rate4", SqlDbType.Decimal).Value = _Rate4;
            cmd.Parameters.AddWithValue("_Dt_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_C_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Tm_C_Sarbar_Tld;
            // The key and SalMaly parameters appear only in the WHERE clause. The parameters
            // before them feed the SET list.
            cmd.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.Int).Value = _ID_tbl_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Stamps a row with the caller-set _Dt_Up and _Tm_Up and with the logged-in user. That
        /// stamp is what Chek_AllReady_Updated later compares.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Sarbar_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.BigInt).Value = _ID_tbl_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user id comes from the first row of GlobalVars.dtPermissionUser, not from
            // _ID_tbl_Users_Up. If that table has no rows, or its ID_tbl_Users value is not an
            // integer, this line throws before anything is executed.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes the row whose key and SalMaly id both match. If no row matches, no error is
        /// raised here.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete tbl_Sarbar_Tld where ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.BigInt).Value = _ID_tbl_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the given query text as-is between connect and disconnect and returns the filled
        /// DataTable. Clearing the parameters keeps cmd empty for the next call.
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
        /// Returns true only when the stored row still exists and its last-update stamp matches the
        /// snapshot in dt_Old. dt_Old must have at least one row with the columns ID_tbl_Users_Up,
        /// Dt_Up and Tm_Up. Each failed check shows a warning and returns false, so callers can
        /// simply stop their save.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Sarbar_Tld1)
        {
            try
            {
                ShamsiDate objDate = new ShamsiDate();
                DataTable dt = new DataTable();
                // The existence check runs first. If the row is gone, no stamp is read and the
                // method returns false after the warning.
                dt = select("select ID_tbl_Sarbar_Tld from tbl_Sarbar_Tld where ID_tbl_Sarbar_Tld=" + ID_tbl_Sarbar_Tld1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (!(dt.Rows.Count > 0))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // A second query reads only the stamp columns of the same row. Row 0 exists at
                // this point because the previous query found it.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Sarbar_Tld where ID_tbl_Sarbar_Tld=" + ID_tbl_Sarbar_Tld1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // A stored ID_tbl_Users_Up of "" (which is also what a database null becomes
                // through ToString) or "0" means the row has never been stamped. In that case the
                // other checks are skipped and the method returns true.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;
                // The user comparison is done on strings. For example, stored "7" against snapshot
                // "5" fails, even when the date and time match.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The dates are compared through ShamsiDate.Check_Date_IS_Equal_Or_No. A false
                // result means the row was restamped on a different date than the snapshot.
                if (!objDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Times are compared last, through ShamsiDate.Check_Time. Its result alone decides
                // the outcome once the user and date have matched.
                if (!objDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".سربار تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                // Any exception raised by the checks, such as dt_Old having no rows, is shown to
                // the user as a warning and counts as "already updated", so the save is blocked.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }




        /// <summary>
        /// Same insert as Insert, but on cmd1, and it neither opens nor closes a connection, so
        /// cmd1 must be ready before the call. The return value is the bool from docommand1.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = "insert into tbl_Sarbar_Tld(Cd_Moen_Sarbar,\r\n                                                Cd_Tafsl_Sarbar,\r\n                                                Name_tbl_Hesab_Sarbar,\r\n                                                ID_tbl_Hesab_Sarbar,\r\n                                                ID_tbl_Formol_Tld,\r\n                                                Dt_Sarbar_Tld,\r\n                                                St_Sarbar_Tld,\r\n                                                Mblg_Dastmozd_Tld,\r\n                                                Rate1,\r\n                                                Rate2,\r\n                                                Rate3,\r\n                                                Rate4,\r\n                                                Dt_C_Sarbar_Tld,\r\n                                                Tm_C_Sarbar_Tld,\r\n                                                ID_tbl_SalMaly,\r\n                                                ID_tbl_Users,\r\n                                                Dt_Up,\r\n                                                Tm_Up,\r\n                                                ID_tbl_Users_Up)\r\n                                                values" +
                "(@_Cd_Moen_Sarbar,\r\n                                                @_Cd_Tafsl_Sarbar,\r\n                                                @_Name_tbl_Hesab_Sarbar,\r\n                                                @_ID_tbl_Hesab_Sarbar,\r\n                                                @_ID_tbl_Formol_Tld,\r\n                                                @_Dt_Sarbar_Tld,\r\n                                                @_St_Sarbar_Tld,\r\n                                                @_Mblg_Dastmozd_Tld,\r\n                                                @_Rate1,\r\n                                                @_Rate2,\r\n                                                @_Rate3,\r\n                                                @_Rate4,\r\n                                                @_Dt_C_Sarbar_Tld,\r\n                                                @_Tm_C_Sarbar_Tld,\r\n                                                @_ID_tbl_SalMaly,\r\n                                                @_ID_tbl_Users,\r\n                                                @_Dt_Up,\r\n                                                @_Tm_Up,\r\n                                                @_ID_tbl_Users_Up)" +
                "";
                cmd1.Parameters.AddWithValue("_Cd_Moen_Sarbar", SqlDbType.NVarChar).Value = _Cd_Moen_Sarbar;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Sarbar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Sarbar;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Sarbar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Sarbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Sarbar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Sarbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.NVarChar).Value = _ID_tbl_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_St_Sarbar_Tld", SqlDbType.Bit).Value = _St_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Mblg_Dastmozd_Tld", SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
                cmd1.Parameters.AddWithValue("_Rate1", SqlDbType.Decimal).Value = _Rate1;
                cmd1.Parameters.AddWithValue("_Rate2", SqlDbType.Decimal).Value = _Rate2;
                cmd1.Parameters.AddWithValue("_Rate3", SqlDbType.Decimal).Value = _Rate3;
                cmd1.Parameters.AddWithValue("_Rate4", SqlDbType.Decimal).Value = _Rate4;
                cmd1.Parameters.AddWithValue("_Dt_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_C_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Tm_C_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;


                // The parameters are cleared on both the success and the failure branch, so the
                // next command run on cmd1 starts with an empty parameter list.
                if (docommand1(query))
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
            catch (Exception ex)
            {
                // Any exception becomes false without a message, so the caller decides what to do
                // with the rest of its work on cmd1.
                return false;
            }

        }
        /// <summary>
        /// Same SET list and WHERE clause as Update, run on cmd1 without connecting. It returns
        /// false when docommand1 reports failure or when an exception is thrown.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = "update tbl_Sarbar_Tld set Cd_Moen_Sarbar=@_Cd_Moen_Sarbar,\r\n                                                        Cd_Tafsl_Sarbar=@_Cd_Tafsl_Sarbar,\r\n                                                        Name_tbl_Hesab_Sarbar=@_Name_tbl_Hesab_Sarbar,\r\n                                                        ID_tbl_Hesab_Sarbar=@_ID_tbl_Hesab_Sarbar,\r\n                                                ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld,\r\n                                                Dt_Sarbar_Tld=@_Dt_Sarbar_Tld,\r\n                                                St_Sarbar_Tld=@_St_Sarbar_Tld,\r\n                                                Mblg_Dastmozd_Tld=@_Mblg_Dastmozd_Tld,\r\n                                                Rate1=@_Rate1,\r\n                                                Rate2=@_Rate2,\r\n                                                Rate3=@_Rate3,\r\n                                                Rate4=@_Rate4,\r\n                                                Dt_C_Sarbar_Tld=@_Dt_C_Sarbar_Tld,\r\n                                                Tm_C_Sarbar_Tld=@_Tm_C_Sarbar_Tld\r\n                                                where ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly"; cmd1.Parameters.AddWithValue("_Cd_Moen_Sarbar", SqlDbType.NVarChar).Value = _Cd_Moen_Sarbar;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Sarbar", SqlDbType.NVarChar).Value = _Cd_Tafsl_Sarbar;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Sarbar", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Sarbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Sarbar", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Sarbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.NVarChar).Value = _ID_tbl_Formol_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_St_Sarbar_Tld", SqlDbType.Bit).Value = _St_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Mblg_Dastmozd_Tld", SqlDbType.Decimal).Value = _Mblg_Dastmozd_Tld;
                cmd1.Parameters.AddWithValue("_Rate1", SqlDbType.Decimal).Value = _Rate1;
                cmd1.Parameters.AddWithValue("_Rate2", SqlDbType.Decimal).Value = _Rate2;
                cmd1.Parameters.AddWithValue("_Rate3", SqlDbType.Decimal).Value = _Rate3;
                cmd1.Parameters.AddWithValue("_Rate4", SqlDbType.Decimal).Value = _Rate4;
                cmd1.Parameters.AddWithValue("_Dt_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Dt_C_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_Sarbar_Tld", SqlDbType.NVarChar).Value = _Tm_C_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.Int).Value = _ID_tbl_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (docommand1(query))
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Transaction form of Update_LastUp. It uses the same stamp columns, and the user id again
        /// comes from the first row of GlobalVars.dtPermissionUser.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Sarbar_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.BigInt).Value = _ID_tbl_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // If dtPermissionUser is empty or its value is not an integer, the exception
                // thrown here is caught below and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());


                if (docommand1(query))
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Deletes by key and global SalMaly id on cmd1, with no connect or disconnect, and reports
        /// docommand1's result.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Sarbar_Tld where ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.BigInt).Value = _ID_tbl_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;



                if (docommand1(query))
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
            catch (Exception ex)
            {
                return false;
            }
        }

        /// <summary>
        /// Runs the query text through dataselect1 on cmd1 without opening or closing a connection,
        /// so it reads through whatever connection the caller has already set up for cmd1.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = dataselect1(query);
            cmd1.Parameters.Clear();


            return dt;

        }
    }
}
