/*
 * Reads and writes rows of tbl_Daryaft_Tld_Sofaresh through the inherited DataAccessLayer command
 * objects, using two parallel sets of methods. The plain methods open a connection, run one
 * parameterized statement on cmd, clear its parameters and disconnect. The _Taransaction methods
 * run the same statements on cmd1 through docommand1, return success as a bool, and open or close
 * nothing themselves. Every method reads its values from the public fields, so callers set those
 * first. Chek_AllReady_Updated compares a row's Dt_Up, Tm_Up and ID_tbl_Users_Up with a snapshot
 * read earlier, so a change stamped through Update_LastUp since then can be caught before saving.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using DataLayer;
using System.Data;
using System.Windows.Forms;
using FarsiMessageBox;

namespace ClassLayer.Tolid
{
    /// <summary>
    /// One instance carries the column values for a single row in its public fields. The same
    /// instance can be reused for several calls, because each method clears the parameters it added
    /// to cmd or cmd1 before returning normally.
    /// </summary>
    public class tbl_Daryaft_Tld_Sofaresh_Class : DataAccessLayer
    {
        #region Properties

        /// <summary>
        /// Row key used in the WHERE clause of every update and delete; the insert statements never
        /// write it.
        /// </summary>
        public long _ID_tbl_Daryaft_Tld_Sofaresh;
        public int _Number_Daryaft_Tld_Sofaresh;
        public long _ID_tbl_Send_Tld_Sofaresh;
        public string _Dt_Daryaft_Tld_Sofaresh;
        public string _Dc_Daryaft_Tld_Sofaresh;
        public int _ID_tbl_Anbar;
        public long _ID_tbl_S1;
        public string _Dt_C_Daryaft_Tld_Sofaresh;
        public string _Tm_C_Daryaft_Tld_Sofaresh;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up default to "", "" and 0, so a row inserted without
        /// setting them has ID_tbl_Users_Up 0, which Chek_AllReady_Updated treats as a row that has
        /// never been stamped.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;

        #endregion

        #region Methods

        /// <summary>
        /// Adds one row from the fields. There is no try block, so if docommand throws, the
        /// exception reaches the caller and the Clear and disconnect calls after it do not run.
        /// </summary>
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();
            // Thirteen columns and thirteen @_ names are listed in the same order, and each @_
            // name below must match a parameter added to cmd. Adding a column means changing the
            // column list, the values list and the parameter block together.
            String strsql = @"insert into tbl_Daryaft_Tld_Sofaresh(Number_Daryaft_Tld_Sofaresh,
                                                ID_tbl_Send_Tld_Sofaresh,
                                                Dt_Daryaft_Tld_Sofaresh,
                                                Dc_Daryaft_Tld_Sofaresh,
                                                ID_tbl_Anbar,
                                                ID_tbl_S1,
                                                Dt_C_Daryaft_Tld_Sofaresh,
                                                Tm_C_Daryaft_Tld_Sofaresh,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Daryaft_Tld_Sofaresh,
                                                @_ID_tbl_Send_Tld_Sofaresh,
                                                @_Dt_Daryaft_Tld_Sofaresh,
                                                @_Dc_Daryaft_Tld_Sofaresh,
                                                @_ID_tbl_Anbar,
                                                @_ID_tbl_S1,
                                                @_Dt_C_Daryaft_Tld_Sofaresh,
                                                @_Tm_C_Daryaft_Tld_Sofaresh,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            cmd.Parameters.AddWithValue("_Number_Daryaft_Tld_Sofaresh", SqlDbType.Int).Value = _Number_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dt_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dc_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Decimal).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Dt_C_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_C_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Tm_C_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Tm_C_Daryaft_Tld_Sofaresh;
            // The stored ID_tbl_SalMaly comes from GlobalVars.Global_ID_tbl_SalMaly, not from the
            // _ID_tbl_SalMaly field, so a row is always tagged with the current global value.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            // The statement runs on the inherited cmd. Clearing its parameters afterwards lets the
            // next method on this instance add parameters with the same names without collisions.
            base.docommand(strsql);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Changes only the date, the Dc text and ID_tbl_Anbar. The row must match both
        /// _ID_tbl_Daryaft_Tld_Sofaresh and the global ID_tbl_SalMaly. If no row matches, SQL
        /// changes nothing, and this method does not check for that.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();
            String strsql = @"update tbl_Daryaft_Tld_Sofaresh set 
                                                Dt_Daryaft_Tld_Sofaresh=@_Dt_Daryaft_Tld_Sofaresh,
                                                Dc_Daryaft_Tld_Sofaresh=@_Dc_Daryaft_Tld_Sofaresh,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar
                                                where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dt_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dc_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            // The ID_tbl_SalMaly filter is taken from GlobalVars, so a row with the same ID under
            // another ID_tbl_SalMaly is left untouched.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            base.docommand(strsql);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Sets ID_tbl_S1 on the row matched by _ID_tbl_Daryaft_Tld_Sofaresh alone. Unlike Update
        /// and Delete, the WHERE clause has no ID_tbl_SalMaly condition.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            DataLayer.DataAccessLayer.connect();
            String strsql = @"update tbl_Daryaft_Tld_Sofaresh set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;

            base.docommand(strsql);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Rewrites Number_Daryaft_Tld_Sofaresh for the row matched by ID alone, using the
        /// _Number_Daryaft_Tld_Sofaresh field.
        /// </summary>
        public void Update_Number()
        {
            DataLayer.DataAccessLayer.connect();
            String strsql = @"update tbl_Daryaft_Tld_Sofaresh set Number_Daryaft_Tld_Sofaresh=@_Number_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh";

            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Number_Daryaft_Tld_Sofaresh", SqlDbType.Int).Value = _Number_Daryaft_Tld_Sofaresh;

            base.docommand(strsql);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Stamps Dt_Up, Tm_Up and ID_tbl_Users_Up, which are the three values
        /// Chek_AllReady_Updated compares. A save that skips this call leaves those values
        /// unchanged, so another holder of an older snapshot would not see the change.
        /// </summary>
        public void Update_LastUp()
        {
            DataLayer.DataAccessLayer.connect();
            String strsql = @"update tbl_Daryaft_Tld_Sofaresh set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The editor ID is parsed from the ID_tbl_Users column of the first row of
            // GlobalVars.dtPermissionUser, not taken from the _ID_tbl_Users_Up field. An empty
            // table or a non-numeric value throws here, before the statement runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            base.docommand(strsql);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Removes the row matching both the ID and the global ID_tbl_SalMaly. If nothing matches,
        /// no row is removed and no error is raised here.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            String strsql = @"delete tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

            cmd.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

            base.docommand(strsql);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Runs a complete SQL string exactly as given, with no parameters added, and returns the
        /// resulting table. The connection is opened and closed around this single read.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dt = base.dataselect(query);
            // Clearing here drops any parameters left on cmd, so a later call does not inherit
            // them.
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }

        /// <summary>
        /// Returns true when the row can still be saved against the snapshot dt_Old. dt_Old must
        /// have at least one row with Dt_Up, Tm_Up and ID_tbl_Users_Up columns, and only row 0 is
        /// compared. Each failing case shows a warning box before returning false, so callers only
        /// need to stop on false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Daryaft_Tld_Sofaresh1)
        {
            try
            {
                ShamsiDate ShamsiDate = new ShamsiDate();
                DataTable dt = new DataTable();

                // The first query only tests whether the row still exists under the current global
                // ID_tbl_SalMaly. The ID and the ID_tbl_SalMaly are joined into the SQL text,
                // because select takes no parameters.
                dt = select("select ID_tbl_Daryaft_Tld_Sofaresh from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=" + ID_tbl_Daryaft_Tld_Sofaresh1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // No row means the record has been deleted since the snapshot was read. A warning
                // is shown and the save is refused.
                if (dt.Rows.Count <= 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت از تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The second query reads the three stamp columns. The existence check above
                // guarantees that Rows[0] exists unless the row is deleted between the two
                // queries.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=" + ID_tbl_Daryaft_Tld_Sofaresh1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // A DBNull value turns into "" through ToString, so both a null stamp and 0 mean
                // the row has never been stamped by Update_LastUp. In that case the row is
                // accepted without looking at dt_Old.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                    return true;

                // Editor IDs are compared as strings. For example, a snapshot value of "5" against
                // a current value of "7" fails, and so does a snapshot "" against a current "5".
                // Either case returns false after the warning.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت از تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // The date comparison is delegated to ShamsiDate.Check_Date_IS_Equal_Or_No. A
                // false result counts as a different Dt_Up, meaning someone saved after the
                // snapshot was taken.
                if (!ShamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت از تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The time is checked last through ShamsiDate.Check_Time. This catches a second
                // save by the same editor on the same date, which the two earlier checks would
                // pass.
                if (!ShamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".دریافت از تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

                // Reached only when the editor, date and time all match the snapshot, so nobody
                // has stamped the row since it was read.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception, such as a missing column in dt_Old or an empty dt_Old, is shown
                // to the user as its message and treated as a failed check.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        /////////////////////Taransaction//////////////////////

        public bool Insert_Taransaction()
        {
            // Same insert as Insert, but run on cmd1 through docommand1. It neither connects nor
            // disconnects, so the caller must prepare cmd1 before this call and finish with it
            // afterwards. Returns docommand1's result, and returns false on any exception.
            try
            {
                String strsql = @"insert into tbl_Daryaft_Tld_Sofaresh(Number_Daryaft_Tld_Sofaresh,
                                                ID_tbl_Send_Tld_Sofaresh,
                                                Dt_Daryaft_Tld_Sofaresh,
                                                Dc_Daryaft_Tld_Sofaresh,
                                                ID_tbl_Anbar,
                                                ID_tbl_S1,
                                                Dt_C_Daryaft_Tld_Sofaresh,
                                                Tm_C_Daryaft_Tld_Sofaresh,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Daryaft_Tld_Sofaresh,
                                                @_ID_tbl_Send_Tld_Sofaresh,
                                                @_Dt_Daryaft_Tld_Sofaresh,
                                                @_Dc_Daryaft_Tld_Sofaresh,
                                                @_ID_tbl_Anbar,
                                                @_ID_tbl_S1,
                                                @_Dt_C_Daryaft_Tld_Sofaresh,
                                                @_Tm_C_Daryaft_Tld_Sofaresh,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_Number_Daryaft_Tld_Sofaresh", SqlDbType.Int).Value = _Number_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dt_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dc_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Decimal).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Dt_C_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_C_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Tm_C_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Tm_C_Daryaft_Tld_Sofaresh;
                // As in Insert, ID_tbl_SalMaly is taken from GlobalVars rather than from the
                // field.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both the true and false paths, so the next
                // _Taransaction call on cmd1 starts with no leftovers. The exception path returns
                // before reaching either Clear.
                if (base.docommand1(strsql))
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
        /// Same three-column update as Update, filtered by ID and the global ID_tbl_SalMaly, run on
        /// cmd1. A zero-row update still depends only on what docommand1 returns.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                String strsql = @"update tbl_Daryaft_Tld_Sofaresh set 
                                                Dt_Daryaft_Tld_Sofaresh=@_Dt_Daryaft_Tld_Sofaresh,
                                                Dc_Daryaft_Tld_Sofaresh=@_Dc_Daryaft_Tld_Sofaresh,
                                                ID_tbl_Anbar=@_ID_tbl_Anbar
                                                where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dt_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dt_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dc_Daryaft_Tld_Sofaresh", SqlDbType.NVarChar).Value = _Dc_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (base.docommand1(strsql))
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
        /// Same ID-only ID_tbl_S1 update as Update_ID_tbl_S1, run on cmd1 with a bool result.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                String strsql = @"update tbl_Daryaft_Tld_Sofaresh set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;

                if (base.docommand1(strsql))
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
        /// Same number rewrite as Update_Number, run on cmd1. It matches by ID alone.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                String strsql = @"update tbl_Daryaft_Tld_Sofaresh set Number_Daryaft_Tld_Sofaresh=@_Number_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh";

                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Number_Daryaft_Tld_Sofaresh", SqlDbType.Int).Value = _Number_Daryaft_Tld_Sofaresh;

                if (base.docommand1(strsql))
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
        /// Stamps the three columns compared by Chek_AllReady_Updated, run on cmd1. When a batch of
        /// these calls is used to save an edit, this call keeps the concurrency check meaningful
        /// for other readers.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                String strsql = @"update tbl_Daryaft_Tld_Sofaresh set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // As in Update_LastUp, the editor ID is parsed from row 0 of
                // GlobalVars.dtPermissionUser. A parse failure or an empty table lands in the
                // catch block and returns false without running the statement.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (base.docommand1(strsql))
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
        /// Same delete as Delete, matched by ID and the global ID_tbl_SalMaly, run on cmd1 with a
        /// bool result.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                String strsql = @"delete tbl_Daryaft_Tld_Sofaresh where ID_tbl_Daryaft_Tld_Sofaresh=@_ID_tbl_Daryaft_Tld_Sofaresh AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_Daryaft_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Daryaft_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;

                if (base.docommand1(strsql))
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
        /// Reads through dataselect1 on the cmd1 side without opening or closing anything, so the
        /// query runs wherever cmd1 is currently set up. The SQL is run exactly as given, and
        /// cmd1's parameters are cleared afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }

        #endregion
    }
}
