/*
 * Reads and writes rows of the tbl_BS_Tld table through the command objects inherited from
 * DataAccessLayer, using the public fields of an instance as the values for each statement.
 * Callers fill the fields, then call one method; each method binds the fields it needs, runs its
 * SQL and clears the parameters so the next call starts empty. The plain methods call connect and
 * disconnect around their work on cmd, while the _Taransaction methods use only cmd1 with
 * docommand1 or dataselect1, call neither, and the write methods among them report failure as
 * false. Chek_AllReady_Updated compares the stored last-edit user, date and time with an earlier
 * snapshot so a form can refuse to save over a row changed elsewhere.
 */
using DataLayer;
using System;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using FarsiMessageBox;
using System.Windows.Forms;

namespace ClassLayer
{
    namespace Tolid
    {
        /// <summary>
        /// One instance carries one row's values, and nothing resets the fields between calls, so
        /// values set for an earlier call stay in place and are written again by the next method
        /// that binds them.
        /// </summary>
        public class tbl_BS_Tld_Class : DataAccessLayer
        {
            //Start Variable  Decleration
            public long _ID_tbl_BS_Tld;
            public long _Number_BS_Tld ;
            public long _ID_tbl_S1;
            public long _ID_tbl_TarafHesab;
            public string _Dt_BS_Tld;
            public string _Dc_BS_Tld;
            public string _Dt_C_BS_Tld;
            public string _Tm_C_BS_Tld;
            /// <summary>
            /// No method here reads this field: Insert and Insert_Taransaction take the
            /// ID_tbl_SalMaly value from GlobalVars.Global_ID_tbl_SalMaly instead, so setting it
            /// has no effect on what is written.
            /// </summary>
            public int _ID_tbl_SalMaly;
            public int _ID_tbl_Users ;
            /// <summary>
            /// The last-edit fields default to empty strings and user 0, so an insert that leaves
            /// them untouched stores a row that Chek_AllReady_Updated later treats as never edited,
            /// through its check for a "" or "0" user.
            /// </summary>
            public string _Dt_Up = "";
            public string _Tm_Up = "";
            /// <summary>
            /// Written only by Insert and Insert_Taransaction; Update_LastUp and
            /// Update_LastUp_Taransaction ignore it and take the user from
            /// GlobalVars.dtPermissionUser.
            /// </summary>
            public int _ID_tbl_Users_Up= 0;

         //End Variable  Decleration

            public void Insert()
            {
                // Brackets the work between connect and disconnect, unlike the _Taransaction
                // methods, which call neither and work on cmd1.
                connect();
                // The key column ID_tbl_BS_Tld is not in the column list, so it is not set from
                // _ID_tbl_BS_Tld, and no new key is read back into that field; a later Update or
                // Delete on this instance needs _ID_tbl_BS_Tld set separately.
                string query = @"insert into tbl_BS_Tld(Number_BS_Tld,
                                                ID_tbl_S1,
                                                ID_tbl_TarafHesab,
                                                Dt_BS_Tld,
                                                Dc_BS_Tld,
                                                Dt_C_BS_Tld,
                                                Tm_C_BS_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_BS_Tld,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_TarafHesab,
                                                @_Dt_BS_Tld,
                                                @_Dc_BS_Tld,
                                                @_Dt_C_BS_Tld,
                                                @_Tm_C_BS_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                // AddWithValue takes the value as its second argument, so the SqlDbType passed
                // there becomes the value and is replaced at once by the assigned field; the
                // parameter's SQL type is then inferred from that field (long, string or int). A
                // null string field leaves the parameter without a value, which SqlClient rejects
                // when the command runs.
                cmd.Parameters.AddWithValue("_Number_BS_Tld", SqlDbType.BigInt).Value = _Number_BS_Tld ;
                cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd.Parameters.AddWithValue("_Dt_BS_Tld", SqlDbType.NVarChar).Value = _Dt_BS_Tld;
                cmd.Parameters.AddWithValue("_Dc_BS_Tld", SqlDbType.NVarChar).Value = _Dc_BS_Tld;
                cmd.Parameters.AddWithValue("_Dt_C_BS_Tld", SqlDbType.NVarChar).Value = _Dt_C_BS_Tld;
                cmd.Parameters.AddWithValue("_Tm_C_BS_Tld", SqlDbType.NVarChar).Value = _Tm_C_BS_Tld;
                // Uses the global value, not _ID_tbl_SalMaly, so every insert is stamped with the
                // ID_tbl_SalMaly currently held in GlobalVars.
                cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users ;
                cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                docommand(query);
                // Clearing keeps these parameters out of the next statement run on the shared cmd;
                // if docommand throws, this line and disconnect are not reached.
                cmd.Parameters.Clear();
                disconnect();

            }
            /// <summary>
            /// Changes only ID_tbl_TarafHesab, Dt_BS_Tld and Dc_BS_Tld; the number, ID_tbl_S1 and
            /// the last-edit stamp each have their own method, so a full save calls each one it
            /// needs, with Update_LastUp keeping Chek_AllReady_Updated able to see the edit.
            /// </summary>
            public void Update()
            {
                connect();
                string query = @"update tbl_BS_Tld set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Dt_BS_Tld=@_Dt_BS_Tld,
                                                Dc_BS_Tld=@_Dc_BS_Tld
                                                where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";
                cmd.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd.Parameters.AddWithValue("_Dt_BS_Tld", SqlDbType.NVarChar).Value = _Dt_BS_Tld;
                cmd.Parameters.AddWithValue("_Dc_BS_Tld", SqlDbType.NVarChar).Value = _Dc_BS_Tld;
                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            /// <summary>
            /// Sets only ID_tbl_S1 on the row whose key is in _ID_tbl_BS_Tld; if no row has that
            /// key the statement matches nothing, and nothing here reports it.
            /// </summary>
            public void Update_ID_tbl_S1()
            {
                connect();
                string query = @"update tbl_BS_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";

                cmd.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            /// <summary>
            /// Same single-column pattern as Update_ID_tbl_S1, writing _Number_BS_Tld to the row
            /// keyed by _ID_tbl_BS_Tld.
            /// </summary>
            public void Update_Number()
            {
                connect();
                string query = @"update tbl_BS_Tld set Number_BS_Tld=@_Number_BS_Tld where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";

                cmd.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                cmd.Parameters.AddWithValue("_Number_BS_Tld", SqlDbType.BigInt).Value = _Number_BS_Tld;

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            /// <summary>
            /// Stamps the row with _Dt_Up, _Tm_Up and the current user; these three columns are
            /// what Chek_AllReady_Updated compares, so an edit saved without this stamp cannot be
            /// detected by another form's check.
            /// </summary>
            public void Update_LastUp()
            {
                connect();
                string query = @"update tbl_BS_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";

                cmd.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The editing user comes from the first row of GlobalVars.dtPermissionUser, not
                // from _ID_tbl_Users_Up; this line throws if that table has no rows or its
                // ID_tbl_Users text is not an integer, while text "12" binds 12.
                cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value =int.Parse( GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                docommand(query);
                cmd.Parameters.Clear();
                disconnect();
            }
            public void Delete()
            {
                connect();
                // Removes the row keyed by _ID_tbl_BS_Tld; a form still holding that row's
                // snapshot then gets false from Chek_AllReady_Updated at its row-count check.
                string query = "delete tbl_BS_Tld where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";
                cmd.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                docommand(query);
                cmd.Parameters.Clear();
                disconnect();

            }
            /// <summary>
            /// Runs the caller's SQL text through dataselect between connect and disconnect and
            /// returns the resulting table; no parameters are bound, so any values must already be
            /// part of query.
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
            //============================
            //Controll Is Updated or Not Is UP
            //=============================
            public bool Chek_AllReady_Updated(DataTable dt_Old,long ID_tbl_BS_Tld1)
            {
                // Any exception in the checks, for example dt_Old with no rows or without the
                // ID_tbl_Users_Up, Dt_Up or Tm_Up columns, lands in the catch and counts as a
                // failed check.
                try
                {
                    ShamsiDate sh = new ShamsiDate();
                    DataTable dt = new DataTable();
                    // The first query only tests existence: zero rows means the row is gone, so
                    // the user is shown a message and false stops the save.
                    dt = select("select ID_tbl_BS_Tld from tbl_BS_Tld where ID_tbl_BS_Tld=" + ID_tbl_BS_Tld1.ToString());
                    if (dt.Rows.Count <= 0) 
                    {
                        MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // The second query fetches the stored last-edit stamp; dt_Old must hold the
                    // same three columns, read when the form loaded the row.
                    dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_BS_Tld where ID_tbl_BS_Tld=" + ID_tbl_BS_Tld1.ToString());
                    // An empty or "0" stored user means the row still carries the insert defaults
                    // and has never been stamped by Update_LastUp, so there is nothing to conflict
                    // with and the check passes without reading dt_Old.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                        return true;

                    // The comparisons run in the order user, date, time, and the first mismatch
                    // shows the message and returns false; a stored user of 7 against a snapshot
                    // user of 5 fails here before any date is looked at.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;

                    }
                    // Dates are compared through ShamsiDate.Check_Date_IS_Equal_Or_No rather than
                    // as plain strings; whatever it returns false for counts as an edit made
                    // elsewhere.
                    if(!sh.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    // Likewise, a false from ShamsiDate.Check_Time on the stored and snapshot
                    // Tm_Up counts as a change.
                    if (!sh.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()))
                    {
                        MsgBox.ShowMessage(0, ".ارسال برون سپاری توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }

                    // Reached only when the row exists and the user, date and time all match the
                    // snapshot.
                    return true;

                }
                catch (Exception ex)
                {
                    // The exception text is shown to the user and the save is refused; nothing is
                    // rethrown.
                    MsgBox.ShowMessage(0, ex.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }

            }

            /// <summary>
            /// Same insert as Insert, but run on cmd1 through docommand1 with no connect or
            /// disconnect here, so the caller must have cmd1 ready before calling; true means
            /// docommand1 reported success.
            /// </summary>
            public bool Insert_Taransaction()
            {
                try
                {
                    string query = @"insert into tbl_BS_Tld(Number_BS_Tld,
                                                ID_tbl_S1,
                                                ID_tbl_TarafHesab,
                                                Dt_BS_Tld,
                                                Dc_BS_Tld,
                                                Dt_C_BS_Tld,
                                                Tm_C_BS_Tld,
                                                ID_tbl_SalMaly,
                                                ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up)
                                                values(@_Number_BS_Tld,
                                                @_ID_tbl_S1,
                                                @_ID_tbl_TarafHesab,
                                                @_Dt_BS_Tld,
                                                @_Dc_BS_Tld,
                                                @_Dt_C_BS_Tld,
                                                @_Tm_C_BS_Tld,
                                                @_ID_tbl_SalMaly,
                                                @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                    cmd1.Parameters.AddWithValue("_Number_BS_Tld", SqlDbType.BigInt).Value = _Number_BS_Tld;
                    cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                    cmd1.Parameters.AddWithValue("_Dt_BS_Tld", SqlDbType.NVarChar).Value = _Dt_BS_Tld;
                    cmd1.Parameters.AddWithValue("_Dc_BS_Tld", SqlDbType.NVarChar).Value = _Dc_BS_Tld;
                    cmd1.Parameters.AddWithValue("_Dt_C_BS_Tld", SqlDbType.NVarChar).Value = _Dt_C_BS_Tld;
                    cmd1.Parameters.AddWithValue("_Tm_C_BS_Tld", SqlDbType.NVarChar).Value = _Tm_C_BS_Tld;
                    cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                    cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                    cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                    cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                    // docommand1's result becomes the return value, and the parameters are cleared
                    // on both branches so the next statement on cmd1 starts empty.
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
                    // An exception, such as a null parameter value rejected by SqlClient, yields
                    // false with no message, so callers learn of the failure only through this
                    // result.
                    return false;

                }




            }
            /// <summary>
            /// Works like Update, changing the same three columns, but on cmd1 and returning
            /// docommand1's result.
            /// </summary>
            public bool Update_Taransaction()
            {
                try
                {
                    string query = @"update tbl_BS_Tld set ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                Dt_BS_Tld=@_Dt_BS_Tld,
                                                Dc_BS_Tld=@_Dc_BS_Tld
                                                where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";
                    cmd1.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                    cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                    cmd1.Parameters.AddWithValue("_Dt_BS_Tld", SqlDbType.NVarChar).Value = _Dt_BS_Tld;
                    cmd1.Parameters.AddWithValue("_Dc_BS_Tld", SqlDbType.NVarChar).Value = _Dc_BS_Tld;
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
            /// Works like Update_ID_tbl_S1, but on cmd1, returning false on failure or exception.
            /// </summary>
            public bool Update_ID_tbl_S1_Taransaction()
            {
                try
                {
                    string query = @"update tbl_BS_Tld set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";

                    cmd1.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                    cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;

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
            /// Works like Update_Number, but on cmd1, returning false on failure or exception.
            /// </summary>
            public bool Update_Number_Taransaction()
            {
                try
                {
                    string query = @"update tbl_BS_Tld set Number_BS_Tld=@_Number_BS_Tld where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";

                    cmd1.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                    cmd1.Parameters.AddWithValue("_Number_BS_Tld", SqlDbType.BigInt).Value = _Number_BS_Tld;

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
            /// Works like Update_LastUp on cmd1; an empty GlobalVars.dtPermissionUser or a
            /// non-integer user text throws at the user parameter and returns false instead of
            /// reaching the caller.
            /// </summary>
            public bool Update_LastUp_Taransaction()
            {
                try
                {
                    string query = @"update tbl_BS_Tld set  Dt_Up=@_Dt_Up,
                                                        Tm_Up=@_Tm_Up,
                                                        ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";

                    cmd1.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
                    cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                    cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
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
            /// Works like Delete on cmd1, returning docommand1's result, or false on an exception.
            /// </summary>
            public bool Delete_Taransaction()
            {
                try
                {
                    string query = "delete tbl_BS_Tld where ID_tbl_BS_Tld=@_ID_tbl_BS_Tld";
                    cmd1.Parameters.AddWithValue("_ID_tbl_BS_Tld", SqlDbType.BigInt).Value = _ID_tbl_BS_Tld;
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
            /// Runs query through dataselect1 on cmd1 with no connect or disconnect, then empties
            /// cmd1's parameters; unlike the cmd1 write methods it has no try/catch, so an
            /// exception from dataselect1 reaches the caller.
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
}
