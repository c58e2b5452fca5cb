/*
 * Maps one row of the tbl_Send_Tld table to public fields and writes it back through the inherited
 * DataAccessLayer helpers. Callers fill the fields, then call a method that turns them into SQL
 * parameters. There are two families of methods. The plain ones (Insert, Update, Delete, select
 * and the single-column updates) call connect, run the command on cmd, clear its parameters and
 * disconnect, all in one call. The _Taransaction twins build the same SQL on cmd1 through
 * docommand1 or dataselect1, never open or close anything, and report failure by returning false.
 * Chek_AllReady_Updated compares the Dt_Up, Tm_Up and ID_tbl_Users_Up stamps that the
 * Update_LastUp methods write.
 */
using DataLayer;
using System;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Tolid
{
    /// <summary>
    /// Holds no connection state of its own. cmd, cmd1 and the connect, disconnect, docommand and
    /// dataselect helpers all come from DataAccessLayer, so every method shares the inherited
    /// command objects and their parameter collections.
    /// </summary>
    public class tbl_Send_Tld_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key used in the WHERE clause of every update and delete. Neither insert method
        /// writes it, so after an insert it still holds whatever the caller last set.
        /// </summary>
        public long _ID_tbl_Send_Tld;
        public long _Number_Send_Tld;
        public int _ID_tbl_Formol_Tld;
        public int _ID_tbl_Sarbar_Tld;
        public double _Mablag_Sarbar;
        public long _ID_tbl_S1;
        public int _ID_tbl_Khat_Tld;
        public string _Dt_Send_Tld;
        public string _Dc_Send_Tld;
        public double _Tedad_Send_Tld;
        public string _Dt_C_Send_Tld;
        public string _Tm_C_Send_Tld;
        /// <summary>
        /// Neither insert reads this field. Both bind GlobalVars.Global_ID_tbl_SalMaly instead, so
        /// setting it has no effect on the stored row.
        /// </summary>
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// These defaults let the inserts run without the caller touching them: the flag goes in as
        /// false, the amount as 0 and the stamps as empty strings.
        /// </summary>
        public bool _Trns_F_Old = false;
        public double _Mbg_Old_Bah = 0;
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        /// <summary>
        /// A stored value of 0 (or an empty stamp) is what Chek_AllReady_Updated treats as never
        /// edited, so a row inserted with these defaults passes that check without any comparison.
        /// </summary>
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Self-contained insert of all columns except the key. It opens the connection, binds
        /// every field to a named parameter, executes, then clears the parameters and disconnects.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Send_Tld(Number_Send_Tld,
                                                ID_tbl_Formol_Tld,
                                                ID_tbl_Sarbar_Tld,
                                                Mablag_Sarbar,
                                                ID_tbl_S1,
                                                ID_tbl_Khat_Tld,
                                                Dt_Send_Tld,
                                                Dc_Send_Tld,
                                                Tedad_Send_Tld,
                                                Dt_C_Send_Tld,
                                                Tm_C_Send_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Trns_F_Old,
                                                Mbg_Old_Bah,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Send_Tld,
                                                @_ID_tbl_Formol_Tld,
                                                @_ID_tbl_Sarbar_Tld,
                                                @_Mablag_Sarbar,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_Khat_Tld,
                                                @_Dt_Send_Tld,
                                                @_Dc_Send_Tld,
                                                @_Tedad_Send_Tld,
                                                @_Dt_C_Send_Tld,
                                                @_Tm_C_Send_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Trns_F_Old,
                                                @_Mbg_Old_Bah,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            // Each parameter name matches a placeholder in the query text. Renaming one side
            // without the other leaves a placeholder unbound.
            cmd.Parameters.AddWithValue("_Number_Send_Tld", SqlDbType.BigInt).Value = _Number_Send_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.Int).Value = _ID_tbl_Formol_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.Int).Value = _ID_tbl_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Mablag_Sarbar", SqlDbType.Decimal).Value = _Mablag_Sarbar;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_Send_Tld", SqlDbType.NVarChar).Value = _Dt_Send_Tld;
            cmd.Parameters.AddWithValue("_Dc_Send_Tld", SqlDbType.NVarChar).Value = _Dc_Send_Tld;
            cmd.Parameters.AddWithValue("_Tedad_Send_Tld", SqlDbType.Decimal).Value = _Tedad_Send_Tld;
            cmd.Parameters.AddWithValue("_Dt_C_Send_Tld", SqlDbType.NVarChar).Value = _Dt_C_Send_Tld;
            cmd.Parameters.AddWithValue("_Tm_C_Send_Tld", SqlDbType.NVarChar).Value = _Tm_C_Send_Tld;
            // The year value comes from the global, not from _ID_tbl_SalMaly, so every row gets
            // the year currently selected in the application.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
            cmd.Parameters.AddWithValue("_Mbg_Old_Bah", SqlDbType.Decimal).Value = _Mbg_Old_Bah;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            // Clearing after execution matters because cmd is shared by every plain method.
            // Leftover parameters would otherwise be sent again with the next query, and a
            // repeated name would collide.
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites only six editable columns (supervisor, its amount, line, date, description,
        /// quantity) for the row chosen by _ID_tbl_Send_Tld. The number, S1 link, formula, creator,
        /// year and stamps are left as they are. If no row has that key, nothing changes.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Send_Tld set ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld,
                                                Mablag_Sarbar=@_Mablag_Sarbar,
                                                ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld,
                                                Dt_Send_Tld=@_Dt_Send_Tld,
                                                Dc_Send_Tld=@_Dc_Send_Tld,
                                                Tedad_Send_Tld=@_Tedad_Send_Tld
                                                where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
            // The key parameter is added first, but binding goes by name, so the order of these
            // calls does not matter.
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.Int).Value = _ID_tbl_Sarbar_Tld;
            cmd.Parameters.AddWithValue("_Mablag_Sarbar", SqlDbType.Decimal).Value = _Mablag_Sarbar;
            cmd.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
            cmd.Parameters.AddWithValue("_Dt_Send_Tld", SqlDbType.NVarChar).Value = _Dt_Send_Tld;
            cmd.Parameters.AddWithValue("_Dc_Send_Tld", SqlDbType.NVarChar).Value = _Dc_Send_Tld;
            cmd.Parameters.AddWithValue("_Tedad_Send_Tld", SqlDbType.Decimal).Value = _Tedad_Send_Tld;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes just the ID_tbl_S1 link of one row, so a caller can set it once the linked value
        /// is known, without resending the other columns.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string query = @"update tbl_Send_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes only Number_Send_Tld for the row chosen by _ID_tbl_Send_Tld. This allows the
        /// number to be assigned or corrected after the row exists.
        /// </summary>
        public void Update_Number()
        {
            connect();
            string query = @"update tbl_Send_Tld set Number_Send_Tld=@_Number_Send_Tld where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            cmd.Parameters.AddWithValue("_Number_Send_Tld", SqlDbType.BigInt).Value = _Number_Send_Tld;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the three stamp columns that Chek_AllReady_Updated later compares. The date and
        /// time come from the fields, but the user id is read from the logged-in user's permission
        /// row.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            string query = @"update tbl_Send_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // _ID_tbl_Users_Up is ignored here. If dtPermissionUser has no rows, or its
            // ID_tbl_Users is not an integer string, int.Parse or the row index throws. That
            // exception leaves this method before the parameters are cleared or the connection is
            // closed.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes the row whose key equals _ID_tbl_Send_Tld. A key that matches nothing deletes
        /// nothing and raises no error here.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Send_Tld where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-supplied SQL text as is, with no parameters added, and opens and closes its
        /// own connection. The Clear call keeps cmd empty for whichever method uses it next.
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
        /// Optimistic concurrency check, run before saving an edit. dt_Old must be the caller's
        /// earlier snapshot of this row, with at least one row and the ID_tbl_Users_Up, Dt_Up and
        /// Tm_Up columns. The method returns true when the row still exists and either has never
        /// been stamped or carries the same user, date and time as the snapshot. Otherwise it shows
        /// a warning and returns false. Each select opens its own connection, so this costs two
        /// round trips.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Send_Tld1)
        {
            try
            {
                ShamsiDate shamsiDate = new ShamsiDate();
                DataTable dt_New = new DataTable();
                // The first query only tests whether the row exists. A missing row is reported
                // separately from a changed one.
                dt_New = select("select ID_tbl_Send_Tld from tbl_Send_Tld where ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1.ToString());
                if (dt_New.Rows.Count == 0)
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Re-reads the three stamps. If the row was deleted between the two queries,
                // Rows[0] throws, and the catch below turns that into false.
                dt_New = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Send_Tld where ID_tbl_Send_Tld=" + ID_tbl_Send_Tld1.ToString());
                // A DBNull stamp converts to an empty string, so both empty and "0" mean no edit
                // has been stamped. The snapshot is then not compared at all. For example, stored
                // "0" with a snapshot holding "5" still returns true.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                {
                    return true;
                }
                else
                {
                    // Compared as text. A stored "7" against a snapshot "5" fails here, before the
                    // dates are looked at.
                    if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Even with the same user, a different stamp date counts as someone else's
                    // edit. The comparison is delegated to the ShamsiDate helper, and its false
                    // result is taken as a mismatch.
                    if (!shamsiDate.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The time is checked last. All three stamps must agree for the method to
                    // reach the final true.
                    if (!shamsiDate.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".ارسال به تولید توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    return true;
                }
            }
            catch (Exception ex)
            {
                // Any exception, such as a dt_Old with no rows or a missing column, is shown to
                // the user and treated as a failed check. The caller therefore cannot tell an
                // error from a real conflict.
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Same insert as Insert, but on cmd1 and without connect or disconnect. The caller must
        /// have cmd1 ready to run before calling. The result is docommand1's success flag, and an
        /// exception also yields false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Send_Tld(Number_Send_Tld,
                                                ID_tbl_Formol_Tld,
                                                ID_tbl_Sarbar_Tld,
                                                Mablag_Sarbar,
                                                ID_tbl_S1,
                                                ID_tbl_Khat_Tld,
                                                Dt_Send_Tld,
                                                Dc_Send_Tld,
                                                Tedad_Send_Tld,
                                                Dt_C_Send_Tld,
                                                Tm_C_Send_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Trns_F_Old,
                                                Mbg_Old_Bah,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_Send_Tld,
                                                @_ID_tbl_Formol_Tld,
                                                @_ID_tbl_Sarbar_Tld,
                                                @_Mablag_Sarbar,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_Khat_Tld,
                                                @_Dt_Send_Tld,
                                                @_Dc_Send_Tld,
                                                @_Tedad_Send_Tld,
                                                @_Dt_C_Send_Tld,
                                                @_Tm_C_Send_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Trns_F_Old,
                                                @_Mbg_Old_Bah,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_Number_Send_Tld", SqlDbType.BigInt).Value = _Number_Send_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.Int).Value = _ID_tbl_Formol_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.Int).Value = _ID_tbl_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Mablag_Sarbar", SqlDbType.Decimal).Value = _Mablag_Sarbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Send_Tld", SqlDbType.NVarChar).Value = _Dt_Send_Tld;
                cmd1.Parameters.AddWithValue("_Dc_Send_Tld", SqlDbType.NVarChar).Value = _Dc_Send_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_Send_Tld", SqlDbType.Decimal).Value = _Tedad_Send_Tld;
                cmd1.Parameters.AddWithValue("_Dt_C_Send_Tld", SqlDbType.NVarChar).Value = _Dt_C_Send_Tld;
                cmd1.Parameters.AddWithValue("_Tm_C_Send_Tld", SqlDbType.NVarChar).Value = _Tm_C_Send_Tld;
                // As in Insert, the year comes from the global, so this row and one written by
                // Insert get the same year source.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Trns_F_Old", SqlDbType.Bit).Value = _Trns_F_Old;
                cmd1.Parameters.AddWithValue("_Mbg_Old_Bah", SqlDbType.Decimal).Value = _Mbg_Old_Bah;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Parameters are cleared on both outcomes, so the next _Taransaction call on cmd1
                // starts with an empty collection.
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Transactional twin of Update: the same six columns and the same key, run through
        /// docommand1. It returns false on failure instead of throwing.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query = @"update tbl_Send_Tld set ID_tbl_Sarbar_Tld=@_ID_tbl_Sarbar_Tld,
                                                Mablag_Sarbar=@_Mablag_Sarbar,
                                                ID_tbl_Khat_Tld=@_ID_tbl_Khat_Tld,
                                                Dt_Send_Tld=@_Dt_Send_Tld,
                                                Dc_Send_Tld=@_Dc_Send_Tld,
                                                Tedad_Send_Tld=@_Tedad_Send_Tld
                                                where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_Sarbar_Tld", SqlDbType.Int).Value = _ID_tbl_Sarbar_Tld;
                cmd1.Parameters.AddWithValue("_Mablag_Sarbar", SqlDbType.Decimal).Value = _Mablag_Sarbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_Khat_Tld", SqlDbType.Int).Value = _ID_tbl_Khat_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Send_Tld", SqlDbType.NVarChar).Value = _Dt_Send_Tld;
                cmd1.Parameters.AddWithValue("_Dc_Send_Tld", SqlDbType.NVarChar).Value = _Dc_Send_Tld;
                cmd1.Parameters.AddWithValue("_Tedad_Send_Tld", SqlDbType.Decimal).Value = _Tedad_Send_Tld;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Updates only the S1 link through cmd1. This lets a caller set the link inside the same
        /// unit of work that created the linked data.
        /// </summary>
        public bool Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string query = @"update tbl_Send_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Writes Number_Send_Tld through cmd1. It uses the same parameter-clearing rule as the
        /// other _Taransaction methods, so calls can follow one another on the shared command.
        /// </summary>
        public bool Update_Number_Taransaction()
        {
            try
            {
                string query = @"update tbl_Send_Tld set Number_Send_Tld=@_Number_Send_Tld where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                cmd1.Parameters.AddWithValue("_Number_Send_Tld", SqlDbType.BigInt).Value = _Number_Send_Tld;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Stamps Dt_Up, Tm_Up and the current user through cmd1. A missing or non-numeric
        /// permission user makes int.Parse throw, which the catch turns into false.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string query = @"update tbl_Send_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The current user is taken from the first permission row, as in Update_LastUp, so
                // both stamp methods record the same user for the same session.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes by key through cmd1 and returns docommand1's result. It returns false only if
        /// that call reports failure or throws.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Send_Tld where ID_tbl_Send_Tld=@_ID_tbl_Send_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld;
                if (docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else { cmd1.Parameters.Clear(); return false; }
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs raw SQL through dataselect1 on cmd1 without connecting. Unlike the other
        /// _Taransaction methods it has no try, so an exception reaches the caller instead of
        /// becoming an empty result.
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
