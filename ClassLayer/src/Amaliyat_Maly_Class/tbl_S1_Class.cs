/*
 * Reads and writes voucher header rows of tbl_S1 for the fiscal year held in
 * GlobalVars.Global_ID_tbl_SalMaly. Callers fill the public fields, then call one method, which
 * copies the fields it needs into named parameters and runs one SQL statement. There are two
 * parallel sets of methods. The first set brackets each statement with connect and disconnect and
 * runs it through cmd and docommand. The _Taransaction set runs on cmd1 and docommand1, calls
 * neither connect nor disconnect, and reports its outcome as a bool. Create_Last_ID_tbl_Sanad and
 * Create_Last_Number_Sanad compute the next free id and number for the current year, and
 * Update_LastUp writes the edit stamp that Chek_AllReady_Updated later compares with a copy the
 * caller read earlier.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using DataLayer;
using FarsiMessageBox;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Data access for tbl_S1 voucher headers, scoped by GlobalVars.Global_ID_tbl_SalMaly. The
    /// public fields act as inputs that each method reads before issuing its command.
    /// </summary>
    public class tbl_S1_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of the voucher. Every single-voucher update and delete matches it together with the
        /// current fiscal year, and Insert writes it as given. Left unset, it stays 0 and Insert
        /// stores 0, so it is normally filled from Create_Last_ID_tbl_Sanad first.
        /// </summary>
        public Int64 _ID_tbl_S1;
        /// <summary>
        /// Read only by Insert, Update_Number_S1 and Update_Vazyat_S1_By_Number and their
        /// _Taransaction counterparts. No other method reads or writes Number_S1.
        /// </summary>
        public Int64 _Number_S1;
        /// <summary>
        /// Serves two roles: it is the value written by Insert and Update, and it is the filter
        /// value in the By_Date status updates. In the By_Date updates it is matched as plain text
        /// against Date_S1.
        /// </summary>
        public string _Date_S1;
        public string _Time_S1;
        public string _Desc_S1;
        public string _Type_S1;
        /// <summary>
        /// Starts as an empty string, so an Insert that never sets it stores "" rather than failing
        /// on a missing value.
        /// </summary>
        public string _Type_ES1 = "";
        public string _Vazyat_S1;
        /// <summary>
        /// Written by Insert, Update and Update_J_S1 and their _Taransaction counterparts. No other
        /// statement here touches J_S1.
        /// </summary>
        public double _J_S1;
        public string _Date_C_S1;
        public string _Time_C_S1;
        /// <summary>
        /// Defaults to false and is written only by the two insert methods. No update here changes
        /// Comb_S1 afterwards, so its value at insert time stays.
        /// </summary>
        public bool _Comb_S1=false;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// These three fields start as "", "" and 0. An Insert that leaves them unset therefore
        /// stores an empty stamp with editor 0, which Chek_AllReady_Updated treats as a voucher
        /// never edited and accepts without comparing anything.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up =0;

        /// <summary>
        /// Chek_AllReady_Updated declares its own local ShamsiDate, which hides this field.
        /// </summary>
        ShamsiDate Tarikh_Shamsi = new ShamsiDate();
        public void Insert()
        {
            // Every field bound below is read at call time, so all seventeen values must be set
            // before calling. Changing a field after Insert returns has no effect on the stored
            // row.
            connect();
            // The column list and the values list both hold seventeen entries in the same order. A
            // new column must be added to both lists, to the parameter block below, and to
            // Insert_Taransaction, which repeats the same statement.
            string query = @"insert into tbl_S1(ID_tbl_S1,Number_S1,
                                                Date_S1,
                                                Time_S1,
                                                Desc_S1,
                                                Type_S1,
                                                Type_ES1,
                                                Vazyat_S1,
                                                J_S1,
                                                Date_C_S1,
                                                Time_C_S1,
                                                Comb_S1, 
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                values(@_ID_tbl_S1,@_Number_S1,
                                                @_Date_S1,
                                                @_Time_S1,
                                                @_Desc_S1,
                                                @_Type_S1,
                                                @_Type_ES1,
                                                @_Vazyat_S1,
                                                @_J_S1,
                                                @_Date_C_S1,
                                                @_Time_C_S1,
                                                @_Comb_S1, 
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Number_S1", SqlDbType.BigInt).Value = _Number_S1;
            cmd.Parameters.AddWithValue("_Date_S1", SqlDbType.NVarChar).Value = _Date_S1;
            cmd.Parameters.AddWithValue("_Time_S1", SqlDbType.NVarChar).Value = _Time_S1;
            cmd.Parameters.AddWithValue("_Desc_S1", SqlDbType.NVarChar).Value = _Desc_S1;
            cmd.Parameters.AddWithValue("_Type_S1", SqlDbType.NVarChar).Value = _Type_S1;
            cmd.Parameters.AddWithValue("_Type_ES1", SqlDbType.NVarChar).Value = _Type_ES1;
            cmd.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
            cmd.Parameters.AddWithValue("_J_S1", SqlDbType.Decimal).Value = _J_S1;
            cmd.Parameters.AddWithValue("_Date_C_S1", SqlDbType.NVarChar).Value = _Date_C_S1;
            cmd.Parameters.AddWithValue("_Time_C_S1", SqlDbType.NVarChar).Value = _Time_C_S1;
            cmd.Parameters.AddWithValue("_Comb_S1", SqlDbType.Bit).Value = _Comb_S1;
            // The fiscal year is taken from GlobalVars, not from _ID_tbl_SalMaly, so the row is
            // always filed under the year currently selected in the application.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The creating user is taken from the field as the caller set it. This differs from
            // Update_LastUp, which ignores the field and reads the logged-in user's permission
            // row.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
            docommand(query);
            // Parameters are cleared after each command because cmd is shared, and leftover names
            // would clash with the next command on this object.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Only date, time, description and J_S1 change. Number, type, status and the last-edit
        /// stamp stay as they are, so a caller that wants the edit detected must also call
        /// Update_LastUp.
        /// </summary>
        public void Update()
        {
            connect();
            // The WHERE clause pairs the id with the fiscal year from GlobalVars. If the selected
            // year changed after the voucher was loaded, no row matches and the statement silently
            // updates nothing.
            string query = @"update tbl_S1 set  Date_S1=@_Date_S1,
                                                Time_S1=@_Time_S1,
                                                Desc_S1=@_Desc_S1,
                                                J_S1=@_J_S1
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Date_S1", SqlDbType.NVarChar).Value = _Date_S1;
            cmd.Parameters.AddWithValue("_Time_S1", SqlDbType.NVarChar).Value = _Time_S1;
            cmd.Parameters.AddWithValue("_Desc_S1", SqlDbType.NVarChar).Value = _Desc_S1;
            cmd.Parameters.AddWithValue("_J_S1", SqlDbType.Decimal).Value = _J_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites every tbl_S2 row whose ID_tbl_S1 equals _ID_tbl_S1, setting both its ID_tbl_S1
        /// and Created_By_Tb_I_S2 to 1. The filter has no fiscal-year condition, so matching rows
        /// under any year are changed. tbl_S1 itself is left as it is.
        /// </summary>
        public void Update_x()
        {
            connect();
            string query = @"update tbl_S2 set ID_tbl_S1=1,Created_By_Tb_I_S2=1 where ID_tbl_S1=@_ID_tbl_S1";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Stamps the voucher as last edited now. The editor id comes from the logged-in user's
        /// permission row, not from _ID_tbl_Users_Up, so setting that field has no effect here.
        /// Chek_AllReady_Updated later compares these three columns.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            // Only the three stamp columns change, and these are exactly what
            // Chek_AllReady_Updated reads back. _Dt_Up and _Tm_Up come from the fields, so the
            // caller must fill them; nothing here sets the current date or time.
            string query = @"update tbl_S1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // Throws if dtPermissionUser has no rows or its ID_tbl_Users value is not an integer.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes _Number_S1 as given, without looking for other vouchers of the year that already
        /// carry that number. Create_Last_Number_Sanad is the method here that searches for an
        /// unused one.
        /// </summary>
        public void Update_Number_S1()
        {
            connect();
            string query = @"update tbl_S1 set  Number_S1=@_Number_S1
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_Number_S1", SqlDbType.BigInt).Value = _Number_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only J_S1 and leaves date, time and description as they are, whereas Update
        /// rewrites all four. Like the other single-column updates, it does not touch the edit
        /// stamp.
        /// </summary>
        public void Update_J_S1()
        {
            connect();
            string query = @"update tbl_S1 set J_S1=@_J_S1 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_J_S1", SqlDbType.Decimal).Value = _J_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only Desc_S1 of one voucher in the current year. A caller that wants the change
        /// seen by Chek_AllReady_Updated must also call Update_LastUp.
        /// </summary>
        public void Update_Desc_S1()
        {
            connect();
            string query = @"update tbl_S1 set Desc_S1=@_Desc_S1 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Desc_S1", SqlDbType.NVarChar).Value = _Desc_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Sets the status of one voucher chosen by id and year. The By_Date and By_Number variants
        /// write the same column but select their rows by other columns.
        /// </summary>
        public void Update_Vazyat_S1_By_ID()
        {
            connect();
            string query = @"update tbl_S1 set  Vazyat_S1=@_Vazyat_S1
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes the status of every voucher in the current fiscal year whose Date_S1 text equals
        /// _Date_S1, not just one voucher.
        /// </summary>
        public void Update_Vazyat_S1_By_Date()
        {
            connect();
            // Date_S1 is compared as text, so an equal date written in another text form does not
            // match and its rows keep their old status.
            string query = @"update tbl_S1 set  Vazyat_S1=@_Vazyat_S1
                                                where Date_S1=@_Date_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_Date_S1", SqlDbType.NVarChar).Value = _Date_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Affects every row in the current fiscal year carrying this number, which is one row as
        /// long as numbers come from Create_Last_Number_Sanad.
        /// </summary>
        public void Update_Vazyat_S1_By_Number()
        {
            connect();
            string query = @"update tbl_S1 set  Vazyat_S1=@_Vazyat_S1
                                                where Number_S1=@_Number_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            // _Number_S1 is the only voucher selector here; _ID_tbl_S1 is ignored by this
            // statement.
            cmd.Parameters.AddWithValue("_Number_S1", SqlDbType.BigInt).Value = _Number_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes only the tbl_S1 row; no statement here deletes the tbl_S2 rows linked to it.
        /// After the delete, Chek_AllReady_Updated on the same id finds no row and returns false.
        /// </summary>
        public void Delete()
        {
            connect();
            // A voucher of another fiscal year with the same id is not touched, because ids are
            // only unique within a year.
            string query = @"delete tbl_S1 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as is. Parameters are cleared afterwards so they do not carry
        /// over into the next command.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            // The query text arrives complete. The Create_ and Chek_ methods build it by appending
            // numeric ids as digits, so their selects need no bound parameters.
            dt = dataselect(query);
            cmd.Parameters.Clear();
            return dt;
        }
        /// <summary>
        /// Returns the next free voucher number within the current fiscal year, or -1 after showing
        /// the error message if a query fails. It starts from MAX(Number_S1)+1, so with numbers 1,
        /// 2 and 57 present the result is 58, not 3; gaps left by deletions are never reused.
        /// </summary>
        public Int64 Create_Last_Number_Sanad()
        {
            DataTable dt = new DataTable();
            try
            {
                // j is the loop flag. It is 1 while the last candidate was found to be taken and
                // another round is needed, and 0 ends the loop.
                int j = 1;
                // Holds the candidate of the current round. Only the value from the final round,
                // the one the lookup did not find, is returned.
                Int64 Last_Number = 0;
                while (j == 1)
                {
                    dt = select(@"select MAX(Number_S1) AS Last_Number_S1 from tbl_S1
                                             where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // MAX over no rows comes back as one row holding DBNull, which ToString turns
                    // into "", so an empty fiscal year starts numbering at 1.
                    if (dt.Rows.Count > 0 && dt.Rows[0]["Last_Number_S1"].ToString() != "")
                        Last_Number =Int64.Parse(dt.Rows[0]["Last_Number_S1"].ToString()) + 1;
                    else
                        Last_Number = 1;

                    // The loop repeats while the candidate number already exists in this fiscal
                    // year and ends as soon as the lookup returns no row.
                    dt = select(@"select Number_S1 from tbl_S1 where  Number_S1=" + Last_Number.ToString()
                                                    + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // If a row with the candidate number appeared between the MAX read and this
                    // lookup, j stays 1. The next round then reads MAX again, and that MAX already
                    // includes the new row.
                    if (dt.Rows.Count > 0)
                        j = 1;
                    else
                        j = 0;
                }

                // Disposing dt only releases the last lookup table. The returned value is a plain
                // number and does not depend on it.
                dt.Dispose();
                // For example, with numbers 1 to 12 stored in the year, MAX gives 12 and the
                // candidate is 13. The lookup for 13 returns no row, j becomes 0, and 13 is
                // returned.
                return Last_Number;
            }
            catch (Exception ex)
            {
                dt.Dispose();
                // The exception's own message is shown as is, then -1 is returned. Callers must
                // test for -1 before copying the result into _Number_S1, or Insert would store -1
                // as the voucher number.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return -1;
            }
        }
        /// <summary>
        /// Same scheme as Create_Last_Number_Sanad, applied to ID_tbl_S1. With ids 1 to 40 in the
        /// current fiscal year it returns 41, and 1 when the year has no vouchers. It returns -1
        /// after showing the error message. Ids are computed per fiscal year, and every update and
        /// delete also filters on ID_tbl_SalMaly.
        /// </summary>
        public Int64 Create_Last_ID_tbl_Sanad()
        {
            DataTable dt = new DataTable();
            try
            {
                int j = 1;
                Int64 Last_ID = 0;
                while (j == 1)
                {
                    dt = select(@"select MAX(ID_tbl_S1) AS Last_ID_tbl_S1 from tbl_S1
                                             where tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    // An empty string from the MAX row means the current year has no vouchers yet.
                    // In that case the first id handed out is 1.
                    if (dt.Rows.Count > 0 && dt.Rows[0]["Last_ID_tbl_S1"].ToString() != "")
                        Last_ID =Int64.Parse(dt.Rows[0]["Last_ID_tbl_S1"].ToString()) + 1;
                    else
                        Last_ID = 1;

                    // The candidate is looked up only within the current year, so an id that
                    // already exists under another fiscal year can still be returned here.
                    dt = select(@"select ID_tbl_S1 from tbl_S1 where  ID_tbl_S1=" + Last_ID.ToString()
                                                    + " AND tbl_S1.ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                    if (dt.Rows.Count > 0)
                        j = 1;
                    else
                        j = 0;
                }

                // At this point the lookup found no row with Last_ID, so Last_ID is free within
                // the year at the time of that read.
                dt.Dispose();
                return Last_ID;
            }
            catch (Exception ex)
            {
                dt.Dispose();
                // -1 signals failure after the message is shown. A caller that copied it into
                // _ID_tbl_S1 would make Insert write a row with id -1.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return -1;
            }
        }
        /// <summary>
        /// Compares the stored last-edit stamp of a voucher with the copy in dt_Old, which must
        /// hold at least one row with Dt_Up, Tm_Up and ID_tbl_Users_Up. It returns false and shows
        /// a message when the voucher is gone or has a different editor, date or time. It returns
        /// true when the stamps match or the voucher was never edited.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old,Int64 ID_tbl_S1)
        {
            try
            {
                ShamsiDate Tarikh_Shamsi = new ShamsiDate();
                DataTable dt = new DataTable();
                // This first query only tests that the voucher still exists in the current year.
                // The stamp columns are read by a second query below.
                dt = select(@"select ID_tbl_S1 from tbl_S1 where ID_tbl_S1="+ID_tbl_S1.ToString()+" and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // No row means the voucher was deleted since dt_Old was read, so the caller must
                // not go on editing it.
                if (dt.Rows.Count <= 0)
                {
                    MsgBox.ShowMessage(0, ".سند توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Rows[0] is read without a count check here because the previous lookup already
                // found this voucher.
                dt = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up 
                              from tbl_S1 where ID_tbl_S1="+ID_tbl_S1.ToString()+" and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());

                // An empty or zero editor means the voucher has no recorded edit, so nothing is
                // compared and dt_Old is not read.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" 
                    ||dt.Rows[0]["ID_tbl_Users_Up"].ToString()=="0")
                {
                    return true;
                }
                // The editor is compared first, then the date and then the time; any one
                // difference is reported as an edit made by another form.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                {
                    // Editor ids are compared as text. A stored 7 against an old copy holding 7
                    // passes on to the date check, while 7 against 9 stops here with false.
                    MsgBox.ShowMessage(0, ".سند توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Date and time are compared through ShamsiDate helpers rather than as strings, so
                // the stored text only has to be in a form those helpers accept.
                if (Tarikh_Shamsi.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString())==false)
                {
                    MsgBox.ShowMessage(0, ".سند توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Reached only when the editor and date comparisons have passed. A false result
                // from Check_Time is reported with the same message as the other mismatches.
                if (Tarikh_Shamsi.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                {
                    MsgBox.ShowMessage(0, ".سند توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // True here means editor, date and time all passed, so the caller's dt_Old still
                // matches the last recorded edit of the voucher.
                return true;
            }
            catch (Exception ex)
            {
                // Any exception also returns false after showing its message. This includes dt_Old
                // having no rows, or lacking Dt_Up, Tm_Up or ID_tbl_Users_Up, so through the
                // return value a failed check looks the same as a mismatch.
                MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }

        //------------------------------------------------------Transaction Method
        public bool Insert_Taransaction()
        {
           // Unlike Insert, this method calls neither connect nor disconnect and runs on cmd1. Any
           // exception becomes false with no message shown.
           try
            {
                // Uses the same seventeen columns in the same order as Insert. Both statements
                // must be changed together when the table changes.
                string query = @"insert into tbl_S1(ID_tbl_S1,Number_S1,
                                                Date_S1,
                                                Time_S1,
                                                Desc_S1,
                                                Type_S1,
                                                Type_ES1,
                                                Vazyat_S1,
                                                J_S1,
                                                Date_C_S1,
                                                Time_C_S1,
                                                Comb_S1, 
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                values(@_ID_tbl_S1,@_Number_S1,
                                                @_Date_S1,
                                                @_Time_S1,
                                                @_Desc_S1,
                                                @_Type_S1,
                                                @_Type_ES1,
                                                @_Vazyat_S1,
                                                @_J_S1,
                                                @_Date_C_S1,
                                                @_Time_C_S1,
                                                @_Comb_S1, 
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Number_S1", SqlDbType.BigInt).Value = _Number_S1;
                cmd1.Parameters.AddWithValue("_Date_S1", SqlDbType.NVarChar).Value = _Date_S1;
                cmd1.Parameters.AddWithValue("_Time_S1", SqlDbType.NVarChar).Value = _Time_S1;
                cmd1.Parameters.AddWithValue("_Desc_S1", SqlDbType.NVarChar).Value = _Desc_S1;
                cmd1.Parameters.AddWithValue("_Type_S1", SqlDbType.NVarChar).Value = _Type_S1;
                cmd1.Parameters.AddWithValue("_Type_ES1", SqlDbType.NVarChar).Value = _Type_ES1;
                cmd1.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
                cmd1.Parameters.AddWithValue("_J_S1", SqlDbType.Decimal).Value = _J_S1;
                cmd1.Parameters.AddWithValue("_Date_C_S1", SqlDbType.NVarChar).Value = _Date_C_S1;
                cmd1.Parameters.AddWithValue("_Time_C_S1", SqlDbType.NVarChar).Value = _Time_C_S1;
                cmd1.Parameters.AddWithValue("_Comb_S1", SqlDbType.Bit).Value = _Comb_S1;
                // As in Insert, the year comes from GlobalVars rather than from _ID_tbl_SalMaly.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on success and on failure, so the next statement in the
                // same transaction starts with an empty cmd1.
                if (docommand1(query) == true)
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
                // The exception is neither shown nor rethrown. false is the only signal the caller
                // gets, and it carries no error text.
                return false;

            }
        }
        /// <summary>
        /// Runs the same four-column update as Update, but on cmd1. false covers both a docommand1
        /// failure and an exception.
        /// </summary>
        public bool Update_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set  Date_S1=@_Date_S1,
                                                Time_S1=@_Time_S1,
                                                Desc_S1=@_Desc_S1,
                                                J_S1=@_J_S1
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Date_S1", SqlDbType.NVarChar).Value = _Date_S1;
                cmd1.Parameters.AddWithValue("_Time_S1", SqlDbType.NVarChar).Value = _Time_S1;
                cmd1.Parameters.AddWithValue("_Desc_S1", SqlDbType.NVarChar).Value = _Desc_S1;
                cmd1.Parameters.AddWithValue("_J_S1", SqlDbType.Decimal).Value = _J_S1;
                if (docommand1(query) == true)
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
        /// Runs the same tbl_S2 rewrite as Update_x on cmd1, also with no fiscal-year condition,
        /// and reports the outcome as true or false.
        /// </summary>
        public bool Update_x_Taransaction()
        {
           try
            {
                string query = @"update tbl_S2 set ID_tbl_S1=1,Created_By_Tb_I_S2=1 where ID_tbl_S1=@_ID_tbl_S1";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(query) == true)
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
        /// Writes the edit stamp through cmd1. As in Update_LastUp, the date and time come from
        /// _Dt_Up and _Tm_Up, while the editor comes from the permission row.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // As in Update_LastUp, the editor is the logged-in user. A missing or invalid
                // permission row ends up in the catch and returns false, which the caller should
                // treat as a failed transaction step.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                if (docommand1(query) == true)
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
        /// Runs the same renumbering as Update_Number_S1 on cmd1 and returns docommand1's outcome
        /// as true or false. No check for duplicate numbers is made.
        /// </summary>
        public bool Update_Number_S1_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set  Number_S1=@_Number_S1
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_Number_S1", SqlDbType.BigInt).Value = _Number_S1;
                if (docommand1(query) == true)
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
        /// Changes only J_S1 of one voucher on cmd1. Any exception returns false without a message.
        /// </summary>
        public bool Update_J_S1_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set J_S1=@_J_S1 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_J_S1", SqlDbType.Decimal).Value = _J_S1;
                if (docommand1(query) == true)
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
        /// Changes only Desc_S1 on cmd1, leaving the edit stamp to a separate
        /// Update_LastUp_Taransaction call.
        /// </summary>
        public bool Update_Desc_S1_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set Desc_S1=@_Desc_S1 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Desc_S1", SqlDbType.NVarChar).Value = _Desc_S1;
                if (docommand1(query) == true)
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
        /// Changes the status of one voucher picked by id and year, through cmd1.
        /// </summary>
        public bool Update_Vazyat_S1_By_ID_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set  Vazyat_S1=@_Vazyat_S1
                                                where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
                if (docommand1(query) == true)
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
        /// Runs the status update by date on cmd1, using the same text comparison of Date_S1 as
        /// Update_Vazyat_S1_By_Date.
        /// </summary>
        public bool Update_Vazyat_S1_By_Date_Taransaction()
        {
           try
            {
                // Inside a transaction this still updates every voucher of the current fiscal year
                // with this date.
                string query = @"update tbl_S1 set  Vazyat_S1=@_Vazyat_S1
                                                where Date_S1=@_Date_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_Date_S1", SqlDbType.NVarChar).Value = _Date_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
                if (docommand1(query) == true)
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
        /// Changes the status of the vouchers of the current year that carry _Number_S1, through
        /// cmd1.
        /// </summary>
        public bool Update_Vazyat_S1_By_Number_Taransaction()
        {
           try
            {
                string query = @"update tbl_S1 set  Vazyat_S1=@_Vazyat_S1
                                                where Number_S1=@_Number_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_Number_S1", SqlDbType.BigInt).Value = _Number_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_Vazyat_S1", SqlDbType.NVarChar).Value = _Vazyat_S1;
                if (docommand1(query) == true)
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
        /// Deletes the voucher row within the current fiscal year on cmd1. Linked tbl_S2 rows are
        /// not touched by this statement.
        /// </summary>
        public bool Delete_Taransaction()
        {
           try
            {
                string query = @"delete tbl_S1 where ID_tbl_S1=@_ID_tbl_S1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (docommand1(query) == true)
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
        /// Reads through cmd1 so the query runs on the caller's transaction and can see rows
        /// written earlier in it but not yet committed.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clearing cmd1 here means parameters added before this read cannot reach the next
            // _Taransaction statement.
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
