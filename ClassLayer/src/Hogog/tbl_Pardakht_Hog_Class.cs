/*
 * Maps one row of tbl_Pardakht_Hog to public fields and writes it to SQL Server through the
 * inherited data access layer. A caller fills the fields, then calls one of two families of
 * methods. The plain methods open a connection, run one parameterized statement on cmd and
 * disconnect. The _Taransaction methods run the same statements on cmd1 and return a success flag,
 * leaving connection handling to the caller. Chek_AllReady_Updated compares a row's stored
 * last-edit stamp with a copy read earlier, so an edit can be refused when the row was removed or
 * changed elsewhere.
 */
using System;
using System.Data.SqlClient;
using System.Linq;
using System.Data;
using System.Windows.Forms;


namespace ClassLayer.Hogog
{
    /// <summary>
    /// The public fields are the only input the commands read, so fill the ones a method uses
    /// before calling it. Each method clears its command's parameters after running, so cmd and
    /// cmd1 start with an empty parameter list on the next call. The creator's user id and
    /// fiscal-year id are read from GlobalVars at insert time, not from the matching fields.
    /// </summary>
    public class tbl_Pardakht_Hog_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Primary key and the WHERE value for every update and delete. Insert does not write it,
        /// so a new row's key is known only after reading the row back.
        /// </summary>
        public long _ID_tbl_Pardakht_Hog;
        public long _N_Pardakht_Hog;
        public bool _rdo1;
        public bool _rdo2;
        public int _Mh;
        public string _Dt;
        public string _DC;
        public int _ID_tbl_VSzman;
        public int _ID_tbl_Mhl_Khdmt;
        public int _Type_Pardakht;
        public string _Dt_C;
        public string _Tm_C;
        /// <summary>
        /// Zero means no link. Insert and Insert_Taransaction send SQL NULL for zero. Both
        /// Update_ID_tbl_PA1 methods write the number as given, including 0.
        /// </summary>
        public long _ID_tbl_PA1 = 0;
        /// <summary>
        /// Not read by the insert methods, which take the fiscal year from
        /// GlobalVars.Global_ID_tbl_SalMaly.
        /// </summary>
        public int _ID_tbl_SalMaly;
        /// <summary>
        /// Not read by the insert methods; the creator id comes from the first row of
        /// GlobalVars.dtPermissionUser.
        /// </summary>
        public int _ID_tbl_Users = 0;
        /// <summary>
        /// Dt_Up, Tm_Up and ID_tbl_Users_Up form the last-edit stamp that Chek_AllReady_Updated
        /// compares. With these defaults an insert stores an empty date and time and user 0, which
        /// that check reads as no edit recorded.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
     
        /// <summary>
        /// Opens the connection, inserts one row from the fields, then disconnects. docommand runs
        /// the text on the inherited cmd, which holds the parameters added below when it executes.
        /// </summary>
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"insert into tbl_Pardakht_Hog(N_Pardakht_Hog,
                                                rdo1,
                                                rdo2,
                                                Mh,
                                                Dt,
                                                DC,
                                                ID_tbl_VSzman,
                                                ID_tbl_Mhl_Khdmt,
                                                Type_Pardakht,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Pardakht_Hog,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Mh,
                                                @_Dt,
                                                @_DC,
                                                @_ID_tbl_VSzman,
                                                @_ID_tbl_Mhl_Khdmt,
                                                @_Type_Pardakht,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";



            // AddWithValue takes the SqlDbType argument as the parameter's initial value, and the
            // .Value assignment then replaces it. The parameter type is therefore inferred from
            // the field's CLR type: long gives BigInt, bool gives Bit, string gives NVarChar.
            cmd.Parameters.AddWithValue("_N_Pardakht_Hog", SqlDbType.BigInt).Value = _N_Pardakht_Hog;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = _DC;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_Type_Pardakht", SqlDbType.Int).Value = _Type_Pardakht;
            cmd.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
            cmd.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
            // A zero link is stored as NULL rather than 0. SqlInt64.Null makes the parameter a
            // typed database null.
            if (_ID_tbl_PA1 == 0)
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlTypes.SqlInt64.Null);
            else
                cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
            // int.Parse throws if dtPermissionUser has no rows or its ID_tbl_Users text is not an
            // integer, and this happens before the statement runs.
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(query);

            // Clearing here means the next method that uses the shared cmd starts from an empty
            // parameter list.
            cmd.Parameters.Clear();
            base.disconnect();
        }
     
        /// <summary>
        /// Overwrites the editable columns of the row whose key is _ID_tbl_Pardakht_Hog. Creation
        /// stamp, link, fiscal year, creator and last-edit stamp are left as they are;
        /// Update_LastUp changes the stamp in a separate call. If no row has that key, nothing
        /// changes.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"update tbl_Pardakht_Hog set rdo1=@_rdo1,
                                                         rdo2=@_rdo2,
                                                         Mh=@_Mh,
                                                         Dt=@_Dt,
                                                         DC=@_DC,
                                                         ID_tbl_VSzman=@_ID_tbl_VSzman,
                                                         ID_tbl_Mhl_Khdmt=@_ID_tbl_Mhl_Khdmt,
                                                         Type_Pardakht=@_Type_Pardakht
                                                where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

            cmd.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = _ID_tbl_Pardakht_Hog;
            cmd.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
            cmd.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
            cmd.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = _DC;
            cmd.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
            cmd.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
            cmd.Parameters.AddWithValue("_Type_Pardakht", SqlDbType.Int).Value = _Type_Pardakht;
            
            docommand(query);

            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Sets only the link column. Unlike Insert, it sends 0 as the number 0, not as NULL.
        /// </summary>
        public void Update_ID_tbl_PA1()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"update tbl_Pardakht_Hog set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

            cmd.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = _ID_tbl_Pardakht_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
          
            docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Refreshes the last-edit stamp from _Dt_Up and _Tm_Up. The user written is always the
        /// current one from dtPermissionUser, whatever _ID_tbl_Users_Up holds.
        /// </summary>
        public void Update_LastUp()
        {
            DataLayer.DataAccessLayer.connect();

            string query = @"update tbl_Pardakht_Hog set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";
            // The Int argument is only the initial value that gets replaced; the long key decides
            // the parameter type.
            cmd.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.Int).Value = _ID_tbl_Pardakht_Hog;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
            
            docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Removes the row keyed by _ID_tbl_Pardakht_Hog. Existence is not checked, so a missing
        /// key deletes nothing and raises nothing.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

            cmd.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.Int).Value = _ID_tbl_Pardakht_Hog;
            
            docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }

        /// <summary>
        /// Runs caller-built SQL text unchanged through dataselect and opens and closes its own
        /// connection. No parameters are added, so any values must already be inside the string.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataLayer.DataAccessLayer.connect();

            dt = dataselect(query);

            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
  

        /// <summary>
        /// Returns true when the stored row still matches the stamp in dt_Old's first row, so an
        /// edit may go ahead. If the row no longer exists, it warns and returns false. If the
        /// stored ID_tbl_Users_Up is empty or "0", it returns true. Otherwise it warns and returns
        /// false on the first difference in user, then date, then time. dt_Old must have Dt_Up,
        /// Tm_Up and ID_tbl_Users_Up in row 0.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_Pardakht_Hog1)
        {

            try
            {

                // This ShamsiDate instance is used only for the date and time comparisons further
                // down.
                ShamsiDate dt = new ShamsiDate();
                DataTable dt_New = new DataTable();

                // The id is a long, so the concatenated text is only digits. An empty result means
                // another session removed the row.
                dt_New = select("select ID_tbl_Pardakht_Hog from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=" + ID_tbl_Pardakht_Hog1.ToString());
                if (dt_New.Rows.Count > 0)
                {
                }
                else
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف",
              MessageBoxButtons.OK,
             MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                    return false;
                }


                // The existence query above guarantees Rows[0] here, unless the row is deleted
                // between the two queries.
                dt_New = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=" + ID_tbl_Pardakht_Hog1.ToString());
                // Example: stored 0 returns true at once, even if dt_Old shows 7. Stored 7 against
                // old 7 goes on to the date and time checks. Stored 7 against old 4 fails at the
                // next check.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                { return true; }
                else
                {
                    if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                            MessageBoxButtons.OK,
                           MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                        return false;
                    }
                    // ShamsiDate compares the stored and remembered Dt_Up strings. A false result
                    // means the date part of the stamp differs, and the edit is refused.
                    if (!dt.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                          MessageBoxButtons.OK,
                         MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Time is compared only after user and date match, so a change is reported
                    // once, by the first field that differs.
                    if (!dt.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".مساعده توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف",
                          MessageBoxButtons.OK,
                         MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    
                    return true;
                }


            }
            catch (Exception ex)
            {
                FarsiMessageBox.MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف",
               MessageBoxButtons.OK,
              MessageBoxIcon.Warning, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);

                return false;
            }
        }

        //-------------------------------ترنزکشن

        public bool Insert_Taransaction()
        {
            // Inserts the same row as Insert, but on cmd1 through docommand1, with no connect or
            // disconnect; cmd1 must already be usable when this is called. Returns docommand1's
            // result, or false on any exception.
            try
            {
                string query = @"insert into tbl_Pardakht_Hog(N_Pardakht_Hog,
                                                rdo1,
                                                rdo2,
                                                Mh,
                                                Dt,
                                                DC,
                                                ID_tbl_VSzman,
                                                ID_tbl_Mhl_Khdmt,
                                                Type_Pardakht,
                                                Dt_C,
                                                Tm_C,
                                                ID_tbl_PA1,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_N_Pardakht_Hog,
                                                @_rdo1,
                                                @_rdo2,
                                                @_Mh,
                                                @_Dt,
                                                @_DC,
                                                @_ID_tbl_VSzman,
                                                @_ID_tbl_Mhl_Khdmt,
                                                @_Type_Pardakht,
                                                @_Dt_C,
                                                @_Tm_C,
                                                @_ID_tbl_PA1,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";



                cmd1.Parameters.AddWithValue("_N_Pardakht_Hog", SqlDbType.BigInt).Value = _N_Pardakht_Hog;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = _DC;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
                cmd1.Parameters.AddWithValue("_Type_Pardakht", SqlDbType.Int).Value = _Type_Pardakht;
                cmd1.Parameters.AddWithValue("_Dt_C", SqlDbType.NVarChar).Value = _Dt_C;
                cmd1.Parameters.AddWithValue("_Tm_C", SqlDbType.NVarChar).Value = _Tm_C;
                // Same rule as Insert: a zero link becomes a typed NULL.
                if (_ID_tbl_PA1 == 0)
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", System.Data.SqlTypes.SqlInt64.Null);
                else
                    cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = ClassLayer.GlobalVars.Global_ID_tbl_SalMaly;
                // The creator id is parsed from the current user row here too; if the parse fails,
                // the catch below returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Parameters are cleared on both outcomes, so the next statement on cmd1 starts
                // empty.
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
                // Exceptions become false with no message. The caller must check the flag and
                // decide what to do with the rest of its work on cmd1.
                return false;
            }
        }

        public bool Update_Taransaction()
        {

            // Counterpart of Update on cmd1, with the same columns and key. It reports failure as
            // false instead of throwing.
            try
            {

                string query = @"update tbl_Pardakht_Hog set rdo1=@_rdo1,
                                                         rdo2=@_rdo2,
                                                         Mh=@_Mh,
                                                         Dt=@_Dt,
                                                         DC=@_DC,
                                                         ID_tbl_VSzman=@_ID_tbl_VSzman,
                                                         ID_tbl_Mhl_Khdmt=@_ID_tbl_Mhl_Khdmt,
                                                         Type_Pardakht=@_Type_Pardakht
                                                where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = _ID_tbl_Pardakht_Hog;
                cmd1.Parameters.AddWithValue("_rdo1", SqlDbType.Bit).Value = _rdo1;
                cmd1.Parameters.AddWithValue("_rdo2", SqlDbType.Bit).Value = _rdo2;
                cmd1.Parameters.AddWithValue("_Mh", SqlDbType.Int).Value = _Mh;
                cmd1.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
                cmd1.Parameters.AddWithValue("_DC", SqlDbType.NVarChar).Value = _DC;
                cmd1.Parameters.AddWithValue("_ID_tbl_VSzman", SqlDbType.Int).Value = _ID_tbl_VSzman;
                cmd1.Parameters.AddWithValue("_ID_tbl_Mhl_Khdmt", SqlDbType.Int).Value = _ID_tbl_Mhl_Khdmt;
                cmd1.Parameters.AddWithValue("_Type_Pardakht", SqlDbType.Int).Value = _Type_Pardakht;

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

        public bool Update_ID_tbl_PA1_Taransaction()
        {
            // Counterpart of Update_ID_tbl_PA1 on cmd1. A link of 0 is written as 0, not NULL.
            try
            {
                string query = @"update tbl_Pardakht_Hog set ID_tbl_PA1=@_ID_tbl_PA1 where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.BigInt).Value = _ID_tbl_Pardakht_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA1", SqlDbType.BigInt).Value = _ID_tbl_PA1;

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

        public bool Update_LastUp_Taransaction()
        {

            // Counterpart of Update_LastUp on cmd1. The user id again comes from dtPermissionUser,
            // and a parse failure returns false through the catch.
            try
            {
                string query = @"update tbl_Pardakht_Hog set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.Int).Value = _ID_tbl_Pardakht_Hog;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(ClassLayer.GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString()); ;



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

        public bool Delete_Taransaction()
        {
            // Counterpart of Delete on cmd1. It returns true only when docommand1 reports success.
            try
            {
                string query = @"delete tbl_Pardakht_Hog where ID_tbl_Pardakht_Hog=@_ID_tbl_Pardakht_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Pardakht_Hog", SqlDbType.Int).Value = _ID_tbl_Pardakht_Hog;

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
        /// Reads through dataselect1 on cmd1 without opening or closing anything, so it uses
        /// whatever connection cmd1 already has. Unlike the write methods it has no try, so errors
        /// reach the caller.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);

            // Cleared for the same reason as in the write methods: the next command on cmd1 starts
            // with no parameters.
            cmd1.Parameters.Clear();

            return dt;
        }
    }
}
