/*
 * Maps rows of the tbl_Send_Tld_Sofaresh table to public fields and writes them back with
 * parameterized SQL through command helpers inherited from DataAccessLayer. A caller fills the
 * fields and then calls one method. Each statement method adds named parameters, runs its query
 * and clears the parameter list so the shared command object can be reused. Methods without a
 * suffix open and close their own connection around cmd, while the _Taransaction variants run on
 * cmd1 without opening or closing anything, so the caller prepares cmd1 before using them and
 * closes it afterwards. Chek_AllReady_Updated compares a row's Dt_Up, Tm_Up and ID_tbl_Users_Up
 * with an earlier snapshot so a caller can refuse to save over another edit, and the Update_LastUp
 * methods write those stamp columns.
 */
using DataLayer;
using FarsiMessageBox;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
namespace ClassLayer.Tolid
{
    /// <summary>
    /// Inherits connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1
    /// from DataAccessLayer. An instance holds one row's values, and the statement methods read the
    /// fields at call time, so set the relevant fields before each call.
    /// </summary>
    public class tbl_Send_Tld_Sofaresh_Class : DataAccessLayer
    {
        /// <summary>
        /// Key value used only in WHERE clauses. Insert does not send it, so after Insert this
        /// field still holds whatever the caller set, which is 0 by default.
        /// </summary>
        public long _ID_tbl_Send_Tld_Sofaresh = 0;
        /// <summary>
        /// Sent by the insert methods and changed afterwards only through Update_Number or
        /// Update_Number_Taransaction; the general Update methods leave this column alone.
        /// </summary>
        public long _Number_Send_Tld_Sofaresh = 0;
        public long _ID_tbl_Tld_Prj = 0;
        public long _ID_tbl_Kala_Product = 0;
        /// <summary>
        /// Like the number, this changes after insert only through the two Update_ID_tbl_S1
        /// methods.
        /// </summary>
        public long _ID_tbl_S1 = 0;
        public int _ID_tbl_Khat_Tld = 0;
        /// <summary>
        /// _Dt_Begin, _Dt_End, _Dc_Send_Tld_Sofaresh, _Dt_C_Send_Tld_Sofaresh and
        /// _Tm_C_Send_Tld_Sofaresh start as null and are bound exactly as they are, with no
        /// conversion of null to DBNull.Value here, so callers assign them before inserting or
        /// updating.
        /// </summary>
        public String _Dt_Begin;
        public String _Dt_End;
        public String _Dc_Send_Tld_Sofaresh;
        /// <summary>
        /// Written by both Update methods together with _Mblg_Haz; _Mblg_Haz can also be changed on
        /// its own through Update_Mblg_Haz or Update_Mblg_Haz_Taransaction.
        /// </summary>
        public double _Tedad_Send_Tld_Sofaresh = 0;
        public double _Mblg_Haz = 0;
        public String _Dt_C_Send_Tld_Sofaresh;
        public String _Tm_C_Send_Tld_Sofaresh;
        public int _ID_tbl_SalMaly = 0;
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// _Trns_F_Old and _Mbg_Old_Bah are written only by the two insert methods; no update
        /// method in this class changes them.
        /// </summary>
        public bool _Trns_F_Old = false;
        public double _Mbg_Old_Bah = 0;
        /// <summary>
        /// Edit stamp fields. The insert methods store them as given, so a new row keeps "" and 0
        /// unless they are set, and Chek_AllReady_Updated treats a stored ID_tbl_Users_Up of "" or
        /// "0" as never edited.
        /// </summary>
        public String _Dt_Up = "";
        public String _Tm_Up = "";
        /// <summary>
        /// Read only by the insert methods; both Update_LastUp methods take the user ID from
        /// GlobalVars.dtPermissionUser instead of this field.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;


        /// <summary>
        /// Opens a connection, inserts one row built from the fields, clears cmd's parameters and
        /// disconnects. It returns nothing, so the outcome of docommand is not passed back to the
        /// caller.
        /// </summary>
        public void Insert()
        {
            connect();
            // The nineteen columns and nineteen placeholders pair up by position, and each
            // placeholder is then bound by name, so a new column must be added to both lists and
            // also given a parameter.
            string query = "insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,\r\n                                                ID_tbl_Tld_Prj,\r\n                                                ID_tbl_Kala_Product,\r\n                                                ID_tbl_S1,\r\n                                                ID_tbl_Khat_Tld,\r\n                                                Dt_Begin,\r\n                                                Dt_End,\r\n                                                Dc_Send_Tld_Sofaresh,\r\n                                                Tedad_Send_Tld_Sofaresh,\r\n                                                Mblg_Haz,\r\n                                                Dt_C_Send_Tld_Sofaresh,\r\n                                                Tm_C_Send_Tld_Sofaresh,\r\n                                                ID_tbl_SalMaly,\r\n                                                ID_tbl_Users,\r\n                                                Trns_F_Old,\r\n                                                Mbg_Old_Bah,\r\n                                                Dt_Up,\r\n                                                Tm_Up,\r\n                                                ID_tbl_Users_Up)\r\n                                                values(@_Number_Send_Tld_Sofaresh,\r\n                                                @_ID_tbl_Tld_Prj,\r\n                                                @_ID_tbl_Kala_Product,\r\n                                                @_ID_tbl_S1,\r\n                                                @_ID_tbl_Khat_Tld,\r\n                                                @_Dt_Begin,\r\n                                                @_Dt_End,\r\n                                                @_Dc_Send_Tld_Sofaresh,\r\n                                                @_Tedad_Send_Tld_Sofaresh,\r\n                                                @_Mblg_Haz,\r\n                                                @_Dt_C_Send_Tld_Sofaresh,\r\n                                                @_Tm_C_Send_Tld_Sofaresh,\r\n                                                @_ID_tbl_SalMaly,\r\n                                                @_ID_tbl_Users,\r\n                                                @_Trns_F_Old,\r\n                                                @_Mbg_Old_Bah,\r\n                                                @_Dt_Up,\r\n                                                @_Tm_Up,\r\n                                                @_ID_tbl_Users_Up)";

            // AddWithValue's second argument is the parameter value, so the SqlDbType given there
            // is overwritten by the .Value assignment on the same line. SqlClient then infers the
            // type from the field: long gives BigInt, int gives Int, double gives Float, string
            // gives NVarChar and bool gives Bit.
            cmd.Parameters.AddWithValue("_Number_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _Number_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_Tld_Prj", SqlDbType.BigInt).Value = _ID_tbl_Tld_Prj;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_Begin", SqlDbType.NVarChar).Value = _Dt_Begin;
            cmd.Parameters.AddWithValue("_Dt_End", SqlDbType.NVarChar).Value = _Dt_End;
            cmd.Parameters.AddWithValue("_Dc_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Send_Tld_Sofaresh;
            // A double such as 12.5 is therefore sent as a float value, and SQL Server converts it
            // to the column's type when it stores the row.
            cmd.Parameters.AddWithValue("_Tedad_Send_Tld_Sofaresh", SqlDbType.Decimal).Value = _Tedad_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Mblg_Haz", SqlDbType.Decimal).Value = _Mblg_Haz;
            cmd.Parameters.AddWithValue("_Dt_C_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_C_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Tm_C_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Tm_C_Send_Tld_Sofaresh;
            // The year ID written is GlobalVars.Global_ID_tbl_SalMaly as it stands at call time,
            // not the _ID_tbl_SalMaly field.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
            cmd.Parameters.AddWithValue("_Mbg_Old_Bah", SqlDbType.Decimal).Value = _Mbg_Old_Bah;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            // Clearing right after the command keeps these nineteen parameters from being carried
            // into the next statement that reuses cmd.
            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites ID_tbl_Tld_Prj, ID_tbl_Khat_Tld, ID_tbl_Kala_Product, Dt_Begin, Dt_End,
        /// Dc_Send_Tld_Sofaresh, Tedad_Send_Tld_Sofaresh and Mblg_Haz on the row whose key is
        /// _ID_tbl_Send_Tld_Sofaresh. The number, S1, year, user and creation columns and the edit
        /// stamp are left as stored.
        /// </summary>
        public void Update()
        {
            connect();
            // A key that matches no row updates nothing. The stamp columns are not part of this
            // statement; Update_LastUp writes them separately.
            string query = "update tbl_Send_Tld_Sofaresh set ID_tbl_Tld_Prj=@_ID_tbl_Tld_Prj,\r\n                                                ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld,\r\n                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,\r\n                                                Dt_Begin=@_Dt_Begin,\r\n                                                Dt_End=@_Dt_End,\r\n                                                Dc_Send_Tld_Sofaresh=@_Dc_Send_Tld_Sofaresh,\r\n                                                Tedad_Send_Tld_Sofaresh=@_Tedad_Send_Tld_Sofaresh,\r\n                                                Mblg_Haz=@_Mblg_Haz\r\n                                                where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

            // SqlClient binds parameters by name, so the order of these calls relative to the
            // placeholders in the query does not matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_Tld_Prj", SqlDbType.BigInt).Value = _ID_tbl_Tld_Prj;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_Begin", SqlDbType.NVarChar).Value = _Dt_Begin;
            cmd.Parameters.AddWithValue("_Dt_End", SqlDbType.NVarChar).Value = _Dt_End;
            cmd.Parameters.AddWithValue("_Dc_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Tedad_Send_Tld_Sofaresh", SqlDbType.Decimal).Value = _Tedad_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Mblg_Haz", SqlDbType.Decimal).Value = _Mblg_Haz;

            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only ID_tbl_S1 on the row keyed by _ID_tbl_Send_Tld_Sofaresh, so only those two
        /// fields need to be set before calling.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string query = "update tbl_Send_Tld_Sofaresh set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Single-column update for Number_Send_Tld_Sofaresh. The general Update does not write
        /// this column, so this method and its _Taransaction twin are the only ways here to change
        /// it after insert.
        /// </summary>
        public void Update_Number()
        {
            connect();
            string query = "update tbl_Send_Tld_Sofaresh set Number_Send_Tld_Sofaresh=@_Number_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Number_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _Number_Send_Tld_Sofaresh;

            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Single-column update of Mblg_Haz, for changing that amount without resending the other
        /// seven columns that Update writes.
        /// </summary>
        public void Update_Mblg_Haz()
        {
            connect();
            string query = "update tbl_Send_Tld_Sofaresh set Mblg_Haz=@_Mblg_Haz where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Mblg_Haz", SqlDbType.Decimal).Value = _Mblg_Haz;

            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the edit stamp that Chek_AllReady_Updated later compares against. Dt_Up and Tm_Up
        /// come from the fields, but the user ID does not.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = "update tbl_Send_Tld_Sofaresh set  Dt_Up=@_Dt_Up,\r\n                                                        Tm_Up=@_Tm_Up,\r\n                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up\r\n                                                where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user ID is parsed from text in the first row of GlobalVars.dtPermissionUser. If
            // that table has no rows or the value is not an integer, an exception is thrown here
            // before the update runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes the row keyed by _ID_tbl_Send_Tld_Sofaresh; a key that matches no row deletes
        /// nothing.
        /// </summary>
        public void Delete()
        {
            connect();
            // T-SQL accepts DELETE without FROM, so this statement is a plain delete by key.
            string query = "delete tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;

            docommand(query); cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs whatever SELECT text the caller builds and returns the resulting table, opening and
        /// closing its own connection around the read.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Clearing after the read discards any parameters a caller added to cmd beforehand, so
            // the next statement starts with an empty list.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        /// <summary>
        /// Checks that the row keyed by ID_tbl_Send_Tld_Sofaresh1 still exists and has not been
        /// re-stamped since dt_Old was read. dt_Old must hold that earlier read in row 0, with
        /// columns ID_tbl_Users_Up, Dt_Up and Tm_Up. Returns true to allow a save; otherwise it
        /// shows a message and returns false.
        /// </summary>
        public Boolean Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Send_Tld_Sofaresh1)
        {
            try
            {
                ShamsiDate sh = new ShamsiDate();
                DataTable dt = new DataTable();

                // The first query only tests whether the key still exists. The id is concatenated
                // as a long, and each select call opens and closes its own connection.
                dt = select("select ID_tbl_Send_Tld_Sofaresh from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1.ToString());
                if (dt.Rows.Count > 0)
                {
                    // The second query reads the row's current stamp so it can be compared with
                    // the snapshot.
                    dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=" + ID_tbl_Send_Tld_Sofaresh1.ToString());
                    // An empty or zero user ID means the row was never stamped, because a NULL
                    // column reads as "" through ToString and Insert stores 0 by default. Such a
                    // row passes without any comparison. Example: a fresh insert with
                    // _ID_tbl_Users_Up = 0 reads back "0" and returns true even if dt_Old holds
                    // other values.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0") return true;

                    // A different stamping user means another edit happened in between. Example:
                    // dt_Old read "5" and the row now holds "7", so the message appears, false is
                    // returned and the date and time are never checked. The comparison is on
                    // strings.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Same user, so the stamp date decides next: a false result from
                    // ShamsiDate.Check_Date_IS_Equal_Or_No for the current and old Dt_Up fails the
                    // check.
                    if (!sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The dates matched, so a false result from Check_Time for the two Tm_Up
                    // strings fails the check. A second edit by the same user on the same date is
                    // caught only through this comparison.
                    if (!sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // User, date and time all match the snapshot, so nothing else has stamped the
                    // row since dt_Old was read.
                    return true;
                }
                else
                {
                    // No row with this key means it was removed after dt_Old was read, so the
                    // message reports a deletion and the check fails.
                    MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
            }
            catch (Exception ext)
            {
                // Any exception, such as dt_Old having no rows so that Rows[0] throws, or lacking
                // one of the three columns, is shown as its message and treated as a failed check.
                MsgBox.ShowMessage(0, ext.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /// <summary>
        /// Inserts the same nineteen columns as Insert, but on cmd1 and without connect or
        /// disconnect, so cmd1 must already be usable when this runs. Returns docommand1's result,
        /// or false if anything throws.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string query = "insert into tbl_Send_Tld_Sofaresh(Number_Send_Tld_Sofaresh,\r\n                                                ID_tbl_Tld_Prj,\r\n                                                ID_tbl_Kala_Product,\r\n                                                ID_tbl_S1,\r\n                                                ID_tbl_Khat_Tld,\r\n                                                Dt_Begin,\r\n                                                Dt_End,\r\n                                                Dc_Send_Tld_Sofaresh,\r\n                                                Tedad_Send_Tld_Sofaresh,\r\n                                                Mblg_Haz,\r\n                                                Dt_C_Send_Tld_Sofaresh,\r\n                                                Tm_C_Send_Tld_Sofaresh,\r\n                                                ID_tbl_SalMaly,\r\n                                                ID_tbl_Users,\r\n                                                Trns_F_Old,\r\n                                                Mbg_Old_Bah,\r\n                                                Dt_Up,\r\n                                                Tm_Up,\r\n                                                ID_tbl_Users_Up)\r\n                                                values(@_Number_Send_Tld_Sofaresh,\r\n                                                @_ID_tbl_Tld_Prj,\r\n                                                @_ID_tbl_Kala_Product,\r\n                                                @_ID_tbl_S1,\r\n                                                @_ID_tbl_Khat_Tld,\r\n                                                @_Dt_Begin,\r\n                                                @_Dt_End,\r\n                                                @_Dc_Send_Tld_Sofaresh,\r\n                                                @_Tedad_Send_Tld_Sofaresh,\r\n                                                @_Mblg_Haz,\r\n                                                @_Dt_C_Send_Tld_Sofaresh,\r\n                                                @_Tm_C_Send_Tld_Sofaresh,\r\n                                                @_ID_tbl_SalMaly,\r\n                                                @_ID_tbl_Users,\r\n                                                @_Trns_F_Old,\r\n                                                @_Mbg_Old_Bah,\r\n                                                @_Dt_Up,\r\n                                                @_Tm_Up,\r\n                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Number_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _Number_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Tld_Prj", SqlDbType.BigInt).Value = _ID_tbl_Tld_Prj;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Begin", SqlDbType.NVarChar).Value = _Dt_Begin;
                cmd1.Parameters.AddWithValue("_Dt_End", SqlDbType.NVarChar).Value = _Dt_End;
                cmd1.Parameters.AddWithValue("_Dc_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Tedad_Send_Tld_Sofaresh", SqlDbType.Decimal).Value = _Tedad_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Mblg_Haz", SqlDbType.Decimal).Value = _Mblg_Haz;
                cmd1.Parameters.AddWithValue("_Dt_C_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_C_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Tm_C_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Tm_C_Send_Tld_Sofaresh;
                // As in Insert, the year ID is read from GlobalVars at call time rather than from
                // the field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
                cmd1.Parameters.AddWithValue("_Mbg_Old_Bah", SqlDbType.Decimal).Value = _Mbg_Old_Bah;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Both branches clear cmd1's parameters, so the next _Taransaction call on the
                // same command starts from an empty list.
                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                // A thrown exception also becomes false, so the caller cannot tell it apart from a
                // command that docommand1 reported as failed.
                return false;
            }
        }
        /// <summary>
        /// Same eight columns and key as Update, but run on cmd1 without opening or closing a
        /// connection, and reporting true or false.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string query = "update tbl_Send_Tld_Sofaresh set ID_tbl_Tld_Prj=@_ID_tbl_Tld_Prj,\r\n                                                ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld,\r\n                                                ID_tbl_Kala_Product=@_ID_tbl_Kala_Product,\r\n                                                Dt_Begin=@_Dt_Begin,\r\n                                                Dt_End=@_Dt_End,\r\n                                                Dc_Send_Tld_Sofaresh=@_Dc_Send_Tld_Sofaresh,\r\n                                                Tedad_Send_Tld_Sofaresh=@_Tedad_Send_Tld_Sofaresh,\r\n                                                Mblg_Haz=@_Mblg_Haz\r\n                                                where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Tld_Prj", SqlDbType.BigInt).Value = _ID_tbl_Tld_Prj;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Product", SqlDbType.BigInt).Value = _ID_tbl_Kala_Product;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Begin", SqlDbType.NVarChar).Value = _Dt_Begin;
                cmd1.Parameters.AddWithValue("_Dt_End", SqlDbType.NVarChar).Value = _Dt_End;
                cmd1.Parameters.AddWithValue("_Dc_Send_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Tedad_Send_Tld_Sofaresh", SqlDbType.Decimal).Value = _Tedad_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Mblg_Haz", SqlDbType.Decimal).Value = _Mblg_Haz;

                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Sets only ID_tbl_S1 on cmd1; true means docommand1 reported success.
        /// </summary>
        public Boolean Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = "update tbl_Send_Tld_Sofaresh set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same single-column change as Update_Number, run on cmd1, with the result passed back as
        /// a boolean.
        /// </summary>
        public Boolean Update_Number_Taransaction()
        {
            try
            {
                string query = "update tbl_Send_Tld_Sofaresh set Number_Send_Tld_Sofaresh=@_Number_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Number_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _Number_Send_Tld_Sofaresh;

                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Mblg_Haz-only update on cmd1, matching Update_Mblg_Haz but returning whether it
        /// succeeded.
        /// </summary>
        public Boolean Update_Mblg_Haz_Taransaction()
        {
            try
            {
                string query = "update tbl_Send_Tld_Sofaresh set Mblg_Haz=@_Mblg_Haz where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Mblg_Haz", SqlDbType.Decimal).Value = _Mblg_Haz;

                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes the edit stamp on cmd1. Dt_Up and Tm_Up come from the fields, and the user ID
        /// comes from the logged-in permission row.
        /// </summary>
        public Boolean Update_LastUp_Taransaction()
        {
            try
            {
                string query = "update tbl_Send_Tld_Sofaresh set  Dt_Up=@_Dt_Up,\r\n                                                        Tm_Up=@_Tm_Up,\r\n                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up\r\n                                                where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // If dtPermissionUser has no rows or holds a non-numeric ID, the exception is
                // caught below and the method returns false without calling docommand1.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes by key on cmd1. As with the other _Taransaction methods, the caller gets false
        /// both for a failed command and for an exception.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Send_Tld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;

                Boolean ds = docommand1(query);
                if (ds)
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs caller-built SELECT text on cmd1 through dataselect1 and then clears cmd1's
        /// parameters. Unlike the other _Taransaction methods it has no try/catch, so exceptions
        /// reach the caller.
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
