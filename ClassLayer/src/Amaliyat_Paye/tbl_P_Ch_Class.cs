/*
 * Reads and writes tbl_P_Ch rows by copying the public fields into SQL parameters, in two parallel
 * sets. One set runs on the base class's cmd: each call opens the connection with connect(), runs
 * docommand or dataselect, clears the parameters and closes with disconnect(). The other set runs
 * on cmd1 through docommand1/dataselect1, never opens or closes a connection itself, and returns a
 * bool, so the caller controls when cmd1's connection and transaction start and end.
 * Chek_AllReady_Updated compares the stored Dt_Up, Tm_Up and ID_tbl_Users_Up stamp with a copy
 * read earlier, to detect rows deleted or edited elsewhere before the caller saves.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
   /// <summary>
   /// Callers set the public fields first and then call one method. Each method reads only the
   /// fields its SQL needs, so one instance can be reused for several statements on the same row.
   /// </summary>
   public class tbl_P_Ch_Class : DataLayer.DataAccessLayer
    {
        
        #region Variables
        /// <summary>
        /// Key of the row that every update and single-row delete matches in its where clause.
        /// Insert does not set it, because the statement leaves the key column out.
        /// </summary>
        public long _ID_tbl_P_Ch;
        public long _ID_tbl_TarafHesab;
        /// <summary>
        /// Kept as a double and sent to the M_P_Ch column as a parameter value.
        /// </summary>
        public double _M_P_Ch;
        public string _Dt_P_P_Ch;
        public string _Dt_S_P_Ch;
        public string _Desc_P_Ch;
        public int _ID_tbl_D_Ch;
        public long _ID_tbl_PA;
        public string _L_rdoPersian_V_P_Ch;
        public bool _Is_Final_Reg;
        public bool _Trans_Frm_Old_PCh;
        public int _ID_tbl_SalMaly;
        public int _ID_tbl_Users;
        /// <summary>
        /// These defaults are an empty date and time and user 0. A row inserted without changing
        /// them is one that Chek_AllReady_Updated treats as never stamped, because it returns true
        /// when the stored ID_tbl_Users_Up reads "" or "0".
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        #endregion
        /// <summary>
        /// Adds one row from the current field values, including the audit stamp fields as they
        /// stand. The new row's ID_tbl_P_Ch is not read back into _ID_tbl_P_Ch.
        /// </summary>
        public void Insert()
        {
             connect();
            string q = @"insert into tbl_P_Ch(ID_tbl_TarafHesab,
                                                          M_P_Ch,
                                                          Dt_P_P_Ch,
                                                          Dt_S_P_Ch,
                                                          Desc_P_Ch,
                                                          ID_tbl_D_Ch,
                                                          ID_tbl_PA,
                                                          L_rdoPersian_V_P_Ch,
                                                          Is_Final_Reg,
                                                          Trans_Frm_Old_PCh,
                                                          ID_tbl_SalMaly, 
                                                          ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                          values(@_ID_tbl_TarafHesab,
                                                          @_M_P_Ch,
                                                          @_Dt_P_P_Ch,
                                                          @_Dt_S_P_Ch,
                                                          @_Desc_P_Ch,
                                                          @_ID_tbl_D_Ch,
                                                          @_ID_tbl_PA,
                                                          @_L_rdoPersian_V_P_Ch,
                                                          @_Is_Final_Reg,
                                                          @_Trans_Frm_Old_PCh,
                                                          @_ID_tbl_SalMaly, 
                                                          @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

            // AddWithValue takes a value, not a type. The SqlDbType argument is replaced at once
            // by the assigned .Value, so each parameter's SQL type is inferred from the field's
            // .NET type.
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
            cmd.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
            cmd.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
            cmd.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;
            cmd.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old_PCh", SqlDbType.Bit).Value = _Trans_Frm_Old_PCh;
            // The ID_tbl_SalMaly column is taken from GlobalVars.Global_ID_tbl_SalMaly rather than
            // from an instance field, so every row inserted here carries the globally selected
            // value.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

            docommand(q);
            // cmd is shared by every method of the base class, and the parameters collection keeps
            // its contents between calls. Clearing it stops the next statement from finding
            // leftover or duplicate parameter names.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites only the amount, the two date strings, the description and L_rdoPersian_V_P_Ch
        /// for one row. The party, ID_tbl_D_Ch, ID_tbl_PA, the final flag and the audit stamp stay
        /// as stored, so stamping needs a separate Update_LastUp call.
        /// </summary>
        public void Update()
        {
            connect();
            String q = @"update tbl_P_Ch set M_P_Ch=@_M_P_Ch,
                                                          Dt_P_P_Ch=@_Dt_P_P_Ch,
                                                          Dt_S_P_Ch=@_Dt_S_P_Ch,
                                                          Desc_P_Ch=@_Desc_P_Ch,
                                                          L_rdoPersian_V_P_Ch=@_L_rdoPersian_V_P_Ch
                                                          where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            cmd.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
            cmd.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
            cmd.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
            cmd.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
            cmd.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Writes the audit stamp that Chek_AllReady_Updated later compares. Date and time come
        /// from the fields, and the user comes from the logged-in permission row.
        /// </summary>
        public void Update_LastUp()
        {
            connect();
            String q = @"update tbl_P_Ch set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            cmd.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
            cmd.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
            // The user id is read from the first row of GlobalVars.dtPermissionUser, not from
            // _ID_tbl_Users_Up. int.Parse throws if that table has no rows or if the value is
            // empty or not numeric.
            cmd.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Sets or clears the Is_Final_Reg flag of one row by its key, and leaves every other
        /// column unchanged.
        /// </summary>
        public void Update_Is_Final_Reg()
        {
            connect();
            String q = @"update tbl_P_Ch set Is_Final_Reg=@_Is_Final_Reg
                                                 where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
            cmd.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Moves one row to the ID_tbl_PA held in _ID_tbl_PA, matched by _ID_tbl_P_Ch.
        /// </summary>
        public void Update_BY_ID_PA()
        {
                connect();
            String q = @"update tbl_P_Ch set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes at most one row, the one whose key equals _ID_tbl_P_Ch. If no row matches,
        /// nothing is deleted.
        /// </summary>
        public void Delete()
        {
            connect();
            string q = @"delete tbl_P_Ch where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Removes every row that shares _ID_tbl_PA, but only those whose ID_tbl_SalMaly equals the
        /// global value. Rows with the same ID_tbl_PA under another ID_tbl_SalMaly are kept.
        /// </summary>
        public void Delete_BY_ID_PA()
        {
            connect();
            string q = @"delete tbl_P_Ch where ID_tbl_PA=@_ID_tbl_PA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(q);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Runs the given SQL text as-is on cmd, inside its own connect/disconnect pair, and
        /// returns the resulting table. No parameters are bound here, so any values must already be
        /// part of the query string.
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
        /// Returns true only when the row with key ID_tbl_P_Ch1 still exists and its stamp still
        /// matches dt_Old. dt_Old must hold the row as read before editing, with Dt_Up, Tm_Up and
        /// ID_tbl_Users_Up in its first row. If it has no rows, the resulting exception is caught,
        /// shown, and the method returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(System.Data.DataTable dt_Old, long ID_tbl_P_Ch1)
        {
            try
            {
                ShamsiDate shamsiDate = new ShamsiDate();
                System.Data.DataTable dt = new System.Data.DataTable();
                // First checks that the row exists. If the key is not found, a message is shown
                // and false is returned, so the later Rows[0] reads always have a row.
                dt = select("select ID_tbl_P_Ch from tbl_P_Ch where ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString());
                if (dt.Rows.Count > 0)
                {
                }
                else
                {
                    FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری حذف شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // The stamp is read in a second query, so the row could change between the two
                // reads.
                dt = select("select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_P_Ch where ID_tbl_P_Ch=" + ID_tbl_P_Ch1.ToString());
                // DBNull converts to "", so a NULL or 0 user means the row was never stamped. It
                // then passes at once, even if dt_Old holds a stamp. For example, a stored value
                // of 0 returns true without comparing date or time.
                if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                {
                    return true;
                }
                else
                {
                    // The checks run in order: user, then date through Check_Date_IS_Equal_Or_No,
                    // then time through Check_Time. The first mismatch shows the same message and
                    // returns false. For example, stored user 7 against old user 5 fails here,
                    // before any date is looked at. Only equal user, date and time reach the final
                    // true.
                    if (dt.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else if (shamsiDate.Check_Date_IS_Equal_Or_No(dt.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else if (shamsiDate.Check_Time(dt.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                    {
                        FarsiMessageBox.MsgBox.ShowMessage(0, ".چک پرداختنی توسط فرم دیگری ویرایش شده است", "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else return true;
                }
            }
            catch (Exception q)
            {
                // Any exception, such as a failed query or a dt_Old missing a column, is shown to
                // the user as its message text, and the save is treated as not allowed.
                FarsiMessageBox.MsgBox.ShowMessage(0, q.Message, "خطا", "تایید", "بله", "انصراف", MessageBoxButtons.OK, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
        /// <summary>
        /// Same insert as Insert, but run on cmd1. There is no connect or disconnect here, so it
        /// takes part in whatever connection and transaction the caller has bound to cmd1. It
        /// returns docommand1's result, and returns false on any exception.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string q = @"insert into tbl_P_Ch(ID_tbl_TarafHesab,
                                                          M_P_Ch,
                                                          Dt_P_P_Ch,
                                                          Dt_S_P_Ch,
                                                          Desc_P_Ch,
                                                          ID_tbl_D_Ch,
                                                          ID_tbl_PA,
                                                          L_rdoPersian_V_P_Ch,
                                                          Is_Final_Reg,
                                                          Trans_Frm_Old_PCh,
                                                          ID_tbl_SalMaly, 
                                                          ID_tbl_Users,
                                                Dt_Up,
                                                Tm_Up,
                                                ID_tbl_Users_Up) 
                                                          values(@_ID_tbl_TarafHesab,
                                                          @_M_P_Ch,
                                                          @_Dt_P_P_Ch,
                                                          @_Dt_S_P_Ch,
                                                          @_Desc_P_Ch,
                                                          @_ID_tbl_D_Ch,
                                                          @_ID_tbl_PA,
                                                          @_L_rdoPersian_V_P_Ch,
                                                          @_Is_Final_Reg,
                                                          @_Trans_Frm_Old_PCh,
                                                          @_ID_tbl_SalMaly, 
                                                          @_ID_tbl_Users,
                                                @_Dt_Up,
                                                @_Tm_Up,
                                                @_ID_tbl_Users_Up)";

                // Same parameter set as Insert: ID_tbl_SalMaly again comes from GlobalVars, and
                // the stamp fields are sent as they stand.
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
                cmd1.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_D_Ch", SqlDbType.Int).Value = _ID_tbl_D_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;
                cmd1.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old_PCh", SqlDbType.Bit).Value = _Trans_Frm_Old_PCh;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;

                // Both branches clear cmd1's parameters, so the next transactional call on this
                // instance starts with an empty collection whatever docommand1 reported.
                if (docommand1(q))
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
                // Exceptions are swallowed and become false with no message, so the caller has to
                // check the return value to decide whether to roll back.
                return false;
            }
        }
        /// <summary>
        /// Transactional form of Update: the same five columns are rewritten on cmd1. The result is
        /// docommand1's bool, or false if an exception is thrown.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string q = @"update tbl_P_Ch set M_P_Ch=@_M_P_Ch,
                                                          Dt_P_P_Ch=@_Dt_P_P_Ch,
                                                          Dt_S_P_Ch=@_Dt_S_P_Ch,
                                                          Desc_P_Ch=@_Desc_P_Ch,
                                                          L_rdoPersian_V_P_Ch=@_L_rdoPersian_V_P_Ch
                                                          where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
                  cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                cmd1.Parameters.AddWithValue("_M_P_Ch", SqlDbType.Decimal).Value = _M_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_P_P_Ch", SqlDbType.NVarChar).Value = _Dt_P_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_S_P_Ch", SqlDbType.NVarChar).Value = _Dt_S_P_Ch;
                cmd1.Parameters.AddWithValue("_Desc_P_Ch", SqlDbType.NVarChar).Value = _Desc_P_Ch;
                cmd1.Parameters.AddWithValue("_L_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value = _L_rdoPersian_V_P_Ch;
                 if (docommand1(q))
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
        /// Transactional form of Update_LastUp, writing the stamp on cmd1 so it can commit or roll
        /// back together with the caller's other statements.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string q = @"update tbl_P_Ch set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // As in Update_LastUp, the user comes from the first row of
                // GlobalVars.dtPermissionUser. An empty table or a non-numeric value throws here,
                // and the catch below turns that into false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());
                  if (docommand1(q))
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
        /// Transactional form of Update_Is_Final_Reg, setting only the flag of the row keyed by
        /// _ID_tbl_P_Ch.
        /// </summary>
        public bool Update_Is_Final_Reg_Taransaction()
        {
            try
            {
                String q = @"update tbl_P_Ch set Is_Final_Reg=@_Is_Final_Reg
                                                 where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
                cmd1.Parameters.AddWithValue("_Is_Final_Reg", SqlDbType.Bit).Value = _Is_Final_Reg;
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                 if (docommand1(q))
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
        /// Transactional form of Update_BY_ID_PA, changing the row's ID_tbl_PA through cmd1.
        /// </summary>
        public bool Update_BY_ID_PA_Taransaction()
        {
            try
            {
                String q = @"update tbl_P_Ch set ID_tbl_PA=@_ID_tbl_PA
                                                 where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                 if (docommand1(q))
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
        /// Transactional form of Delete, removing the single row keyed by _ID_tbl_P_Ch through
        /// cmd1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string q = @"delete tbl_P_Ch where ID_tbl_P_Ch=@_ID_tbl_P_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch", SqlDbType.BigInt).Value = _ID_tbl_P_Ch;
                 if (docommand1(q))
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
        /// Transactional form of Delete_BY_ID_PA: it removes every row with _ID_tbl_PA under the
        /// global ID_tbl_SalMaly, in the caller's cmd1 transaction.
        /// </summary>
        public bool Delete_BY_ID_PA_Taransaction()
        {
            try
            {
                string q = @"delete tbl_P_Ch where ID_tbl_PA=@_ID_tbl_PA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_PA", SqlDbType.BigInt).Value = _ID_tbl_PA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                 if (docommand1(q))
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
        /// Runs raw SQL through dataselect1 on cmd1, so reads inside the caller's transaction see
        /// that transaction's own uncommitted changes. Unlike the other cmd1 methods, it has no
        /// try/catch, so exceptions reach the caller.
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
