/*
 * Maps rows of table tbl_G2 onto public fields and writes them with parameterized statements
 * through the inherited DataAccessLayer members. The caller fills the fields, then calls one
 * method, which binds those fields by name. As in tbl_DA_K_Class, the plain methods connect, run
 * on cmd and disconnect. The _Taransaction methods run on cmd1 without opening or closing anything
 * and report success as a bool. Each row is tied to a parent through ID_tbl_G1, which only the
 * inserts set and which the Delete_By_ID_tbl_G1 methods use to remove a whole group at once, and
 * to ID_tbl_D_P_A, which can also be changed on its own.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Holds one tbl_G2 row; the fields keep their values between calls, so stale values are
    /// written unless the caller overwrites them.
    /// </summary>
    public class tbl_G2_Class : DataAccessLayer
    {
        /// <summary>
        /// Key read by Update, Update_ID_tbl_D_P_A, Delete and their _Taransaction forms; Insert
        /// does not send it.
        /// </summary>
        public long _ID_tbl_G2;
        /// <summary>
        /// Date kept as text and sent exactly as given.
        /// </summary>
        public String _Date_S_G2;
        /// <summary>
        /// These four amounts are doubles here; each is bound by name with the field's own value,
        /// whatever SqlDbType appears in the call.
        /// </summary>
        public double _M_G2;
        public double _M_B_G2;
        public double _M_J_G2;
        public double _M_GT_G2;
        public int _Dirkard_G2;
        public String _Desc_G2;
        public String _Date_T_G2;
        /// <summary>
        /// Written alongside the Boolean _State_T_G2; nothing here derives one from the other, so
        /// each is stored exactly as the caller sets it.
        /// </summary>
        public string _State_Farsi_T_G2;
        public Boolean _State_T_G2;
        /// <summary>
        /// Parent key: only the inserts write it and the Delete_By_ID_tbl_G1 methods select on it;
        /// neither full update changes it.
        /// </summary>
        public long _ID_tbl_G1;
        /// <summary>
        /// Rewritten by both full updates and changed alone by Update_ID_tbl_D_P_A and its
        /// _Taransaction form.
        /// </summary>
        public long _ID_tbl_D_P_A;
        /// <summary>
        /// Insert stores GlobalVars.Global_ID_tbl_SalMaly rather than this field, and no delete in
        /// this class filters by year.
        /// </summary>
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Opens the connection, binds the thirteen non-key columns, runs the insert and closes;
        /// every call adds a new row.
        /// </summary>
        public void Insert()
        {
            connect();
            String query = @"insert into tbl_G2(Date_S_G2,
                                                  M_G2,
                                                  M_B_G2,
                                                  M_J_G2,
                                                  M_GT_G2,
                                                  Dirkard_G2,
                                                  Desc_G2,
                                                  Date_T_G2,
                                                  State_Farsi_T_G2,
                                                  State_T_G2,
                                                  ID_tbl_G1,
                                                  ID_tbl_D_P_A,
                                                  ID_tbl_SalMaly)
                                                  values(@_Date_S_G2,
                                                  @_M_G2,
                                                  @_M_B_G2,
                                                  @_M_J_G2,
                                                  @_M_GT_G2,
                                                  @_Dirkard_G2,
                                                  @_Desc_G2,
                                                  @_Date_T_G2,
                                                  @_State_Farsi_T_G2,
                                                  @_State_T_G2,
                                                  @_ID_tbl_G1,
                                                  @_ID_tbl_D_P_A,
                                                  @_ID_tbl_SalMaly)";
            // In every method here, AddWithValue receives the SqlDbType as its value argument and
            // the .Value assignment overwrites it, so the bound value is always the field itself.
            cmd.Parameters.AddWithValue("_Date_S_G2", SqlDbType.NVarChar).Value = _Date_S_G2;
            cmd.Parameters.AddWithValue("_M_G2", SqlDbType.Decimal).Value = _M_G2;
            cmd.Parameters.AddWithValue("_M_B_G2", SqlDbType.Int).Value = _M_B_G2;
            cmd.Parameters.AddWithValue("_M_J_G2", SqlDbType.Int).Value = _M_J_G2;
            cmd.Parameters.AddWithValue("_M_GT_G2", SqlDbType.NVarChar).Value = _M_GT_G2;
            cmd.Parameters.AddWithValue("_Dirkard_G2", SqlDbType.Int).Value = _Dirkard_G2;
            cmd.Parameters.AddWithValue("_Desc_G2", SqlDbType.Int).Value = _Desc_G2;
            cmd.Parameters.AddWithValue("_Date_T_G2", SqlDbType.NVarChar).Value = _Date_T_G2;
            cmd.Parameters.AddWithValue("_State_Farsi_T_G2", SqlDbType.NVarChar).Value = _State_Farsi_T_G2;
            cmd.Parameters.AddWithValue("_State_T_G2", SqlDbType.NVarChar).Value = _State_T_G2;
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            cmd.Parameters.AddWithValue("_ID_tbl_D_P_A", SqlDbType.BigInt).Value = _ID_tbl_D_P_A;
            // The year id comes from the global setting, not from _ID_tbl_SalMaly.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);
            // Clearing before disconnect keeps these parameter names off cmd, so the next command
            // does not add them a second time.
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Rewrites every column except ID_tbl_G1 and ID_tbl_SalMaly on the row matching
        /// _ID_tbl_G2, so this method cannot move a row to another parent.
        /// </summary>
        public void Update()
        {
            connect();
            String query = @"update tbl_G2 set   Date_S_G2=@_Date_S_G2,
                                                  M_G2=@_M_G2,
                                                  M_B_G2=@_M_B_G2,
                                                  M_J_G2=@_M_J_G2,
                                                  M_GT_G2=@_M_GT_G2,
                                                  Dirkard_G2=@_Dirkard_G2,
                                                  Desc_G2=@_Desc_G2,
                                                  Date_T_G2=@_Date_T_G2,
                                                  State_Farsi_T_G2=@_State_Farsi_T_G2,
                                                  State_T_G2=@_State_T_G2,
                                                  ID_tbl_D_P_A=@_ID_tbl_D_P_A
                                                  where ID_tbl_G2=@_ID_tbl_G2";
            cmd.Parameters.AddWithValue("_Date_S_G2", SqlDbType.NVarChar).Value = _Date_S_G2;
            cmd.Parameters.AddWithValue("_M_G2", SqlDbType.Decimal).Value = _M_G2;
            cmd.Parameters.AddWithValue("_M_B_G2", SqlDbType.Int).Value = _M_B_G2;
            cmd.Parameters.AddWithValue("_M_J_G2", SqlDbType.Int).Value = _M_J_G2;
            cmd.Parameters.AddWithValue("_M_GT_G2", SqlDbType.NVarChar).Value = _M_GT_G2;
            cmd.Parameters.AddWithValue("_Dirkard_G2", SqlDbType.Int).Value = _Dirkard_G2;
            cmd.Parameters.AddWithValue("_Desc_G2", SqlDbType.Int).Value = _Desc_G2;
            cmd.Parameters.AddWithValue("_Date_T_G2", SqlDbType.NVarChar).Value = _Date_T_G2;
            cmd.Parameters.AddWithValue("_State_Farsi_T_G2", SqlDbType.NVarChar).Value = _State_Farsi_T_G2;
            cmd.Parameters.AddWithValue("_State_T_G2", SqlDbType.NVarChar).Value = _State_T_G2;
            cmd.Parameters.AddWithValue("_ID_tbl_D_P_A", SqlDbType.BigInt).Value = _ID_tbl_D_P_A;
            // The key is bound last; the order does not matter because parameters are matched by
            // name.
            cmd.Parameters.AddWithValue("_ID_tbl_G2", SqlDbType.BigInt).Value = _ID_tbl_G2;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Changes only ID_tbl_D_P_A on the row matching _ID_tbl_G2; every other field on this
        /// object is ignored, so only these two need to be set.
        /// </summary>
        public void Update_ID_tbl_D_P_A()
        {
            connect();
            String query = @"update tbl_G2 set ID_tbl_D_P_A=@_ID_tbl_D_P_A
                                               where ID_tbl_G2=@_ID_tbl_G2";
            cmd.Parameters.AddWithValue("_ID_tbl_G2", SqlDbType.BigInt).Value = _ID_tbl_G2;
            cmd.Parameters.AddWithValue("_ID_tbl_D_P_A", SqlDbType.BigInt).Value = _ID_tbl_D_P_A;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Removes only the row with key _ID_tbl_G2; other rows under the same ID_tbl_G1 stay.
        /// </summary>
        public void Delete()
        {
            connect();
            String query = @"delete tbl_G2 where ID_tbl_G2=@_ID_tbl_G2";
            cmd.Parameters.AddWithValue("_ID_tbl_G2", SqlDbType.BigInt).Value = _ID_tbl_G2;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }
        /// <summary>
        /// Removes every row under parent _ID_tbl_G1, whatever their ID_tbl_SalMaly, since the
        /// statement filters on nothing else. Example: with _ID_tbl_G1 = 7, rows holding (7, year
        /// 2) and (7, year 3) are both deleted.
        /// </summary>
        public void Delete_By_ID_tbl_G1()
        {
            connect();
            String query = @"delete tbl_G2 where ID_tbl_G1=@_ID_tbl_G1";
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();

        }

        /// <summary>
        /// Runs the SQL text the caller supplies, returns the result and clears cmd's parameters so
        /// none carry into the next command.
        /// </summary>
        public DataTable select(String query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Same insert as Insert, but run on cmd1 with no connect or disconnect, so opening and
        /// closing are left to the caller; returns docommand1's result.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                String query = @"insert into tbl_G2(Date_S_G2,
                                                  M_G2,
                                                  M_B_G2,
                                                  M_J_G2,
                                                  M_GT_G2,
                                                  Dirkard_G2,
                                                  Desc_G2,
                                                  Date_T_G2,
                                                  State_Farsi_T_G2,
                                                  State_T_G2,
                                                  ID_tbl_G1,
                                                  ID_tbl_D_P_A,
                                                  ID_tbl_SalMaly)
                                                  values(@_Date_S_G2,
                                                  @_M_G2,
                                                  @_M_B_G2,
                                                  @_M_J_G2,
                                                  @_M_GT_G2,
                                                  @_Dirkard_G2,
                                                  @_Desc_G2,
                                                  @_Date_T_G2,
                                                  @_State_Farsi_T_G2,
                                                  @_State_T_G2,
                                                  @_ID_tbl_G1,
                                                  @_ID_tbl_D_P_A,
                                                  @_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_Date_S_G2", SqlDbType.NVarChar).Value = _Date_S_G2;
                cmd1.Parameters.AddWithValue("_M_G2", SqlDbType.Decimal).Value = _M_G2;
                cmd1.Parameters.AddWithValue("_M_B_G2", SqlDbType.Int).Value = _M_B_G2;
                cmd1.Parameters.AddWithValue("_M_J_G2", SqlDbType.Int).Value = _M_J_G2;
                cmd1.Parameters.AddWithValue("_M_GT_G2", SqlDbType.NVarChar).Value = _M_GT_G2;
                cmd1.Parameters.AddWithValue("_Dirkard_G2", SqlDbType.Int).Value = _Dirkard_G2;
                cmd1.Parameters.AddWithValue("_Desc_G2", SqlDbType.Int).Value = _Desc_G2;
                cmd1.Parameters.AddWithValue("_Date_T_G2", SqlDbType.NVarChar).Value = _Date_T_G2;
                cmd1.Parameters.AddWithValue("_State_Farsi_T_G2", SqlDbType.NVarChar).Value = _State_Farsi_T_G2;
                cmd1.Parameters.AddWithValue("_State_T_G2", SqlDbType.NVarChar).Value = _State_T_G2;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_D_P_A", SqlDbType.BigInt).Value = _ID_tbl_D_P_A;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // Example: if docommand1 reports false, the parameters are still cleared and false
                // is returned, so a retry starts from an empty cmd1.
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
            catch (Exception)
            {
                // Any exception is turned into false, so callers get a single failure signal for
                // both a thrown error and an unsuccessful command.
                return false;
            }

        }

        /// <summary>
        /// cmd1 counterpart of Update, with the same column set and key; ID_tbl_G1 and
        /// ID_tbl_SalMaly are not touched.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                String query = @"update tbl_G2 set   Date_S_G2=@_Date_S_G2,
                                                  M_G2=@_M_G2,
                                                  M_B_G2=@_M_B_G2,
                                                  M_J_G2=@_M_J_G2,
                                                  M_GT_G2=@_M_GT_G2,
                                                  Dirkard_G2=@_Dirkard_G2,
                                                  Desc_G2=@_Desc_G2,
                                                  Date_T_G2=@_Date_T_G2,
                                                  State_Farsi_T_G2=@_State_Farsi_T_G2,
                                                  State_T_G2=@_State_T_G2,
                                                  ID_tbl_D_P_A=@_ID_tbl_D_P_A
                                                  where ID_tbl_G2=@_ID_tbl_G2";
                cmd1.Parameters.AddWithValue("_Date_S_G2", SqlDbType.NVarChar).Value = _Date_S_G2;
                cmd1.Parameters.AddWithValue("_M_G2", SqlDbType.Decimal).Value = _M_G2;
                cmd1.Parameters.AddWithValue("_M_B_G2", SqlDbType.Int).Value = _M_B_G2;
                cmd1.Parameters.AddWithValue("_M_J_G2", SqlDbType.Int).Value = _M_J_G2;
                cmd1.Parameters.AddWithValue("_M_GT_G2", SqlDbType.NVarChar).Value = _M_GT_G2;
                cmd1.Parameters.AddWithValue("_Dirkard_G2", SqlDbType.Int).Value = _Dirkard_G2;
                cmd1.Parameters.AddWithValue("_Desc_G2", SqlDbType.Int).Value = _Desc_G2;
                cmd1.Parameters.AddWithValue("_Date_T_G2", SqlDbType.NVarChar).Value = _Date_T_G2;
                cmd1.Parameters.AddWithValue("_State_Farsi_T_G2", SqlDbType.NVarChar).Value = _State_Farsi_T_G2;
                cmd1.Parameters.AddWithValue("_State_T_G2", SqlDbType.NVarChar).Value = _State_T_G2;
                cmd1.Parameters.AddWithValue("_ID_tbl_D_P_A", SqlDbType.BigInt).Value = _ID_tbl_D_P_A;
                cmd1.Parameters.AddWithValue("_ID_tbl_G2", SqlDbType.BigInt).Value = _ID_tbl_G2;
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
            catch (Exception)
            {
                return false;
            }

        }

        /// <summary>
        /// cmd1 counterpart of Update_ID_tbl_D_P_A; only the key and the link are bound.
        /// </summary>
        public bool Update_ID_tbl_D_P_A_Taransaction()
        {
            try
            {
                String query = @"update tbl_G2 set ID_tbl_D_P_A=@_ID_tbl_D_P_A
                                               where ID_tbl_G2=@_ID_tbl_G2";
                cmd1.Parameters.AddWithValue("_ID_tbl_G2", SqlDbType.BigInt).Value = _ID_tbl_G2;
                cmd1.Parameters.AddWithValue("_ID_tbl_D_P_A", SqlDbType.BigInt).Value = _ID_tbl_D_P_A;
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// cmd1 counterpart of Delete, returning whether docommand1 reported success.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                String query = @"delete tbl_G2 where ID_tbl_G2=@_ID_tbl_G2";
                cmd1.Parameters.AddWithValue("_ID_tbl_G2", SqlDbType.BigInt).Value = _ID_tbl_G2;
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
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// cmd1 counterpart of Delete_By_ID_tbl_G1; it is likewise not limited by ID_tbl_SalMaly.
        /// </summary>
        public bool Delete_By_ID_tbl_G1_Taransaction()
        {
            try
            {
                String query = @"delete tbl_G2 where ID_tbl_G1=@_ID_tbl_G1";
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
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
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Reads through dataselect1 without connecting or disconnecting, so it runs in the
        /// caller's open session on the cmd1 side.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clears cmd1 after reading so any parameters left on it do not carry into the next
            // _Taransaction write.
            cmd1.Parameters.Clear();
            return dt;
        }


    }
}
