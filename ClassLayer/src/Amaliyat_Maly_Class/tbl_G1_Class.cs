/*
 * Maps rows of table tbl_G1 onto public fields and runs parameterized insert, update and delete
 * statements built from those fields, plus free-text selects and an edit-conflict check. Callers
 * fill the fields first and then call one method. Each method binds only the fields its SQL names,
 * executes, clears the parameter collection and, apart from Update_St_G1, reports success as a
 * bool. Update_St_G1 and select open and close their own connection through cmd, while every
 * method whose name ends in _Taransaction works on cmd1 without opening or closing anything,
 * leaving connection handling to the caller. Chek_AllReady_Updated compares the stored Dt_Up,
 * Tm_Up and ID_tbl_Users_Up stamps against a row read earlier to detect that another form changed
 * or removed the row, and Update_LastUp_Taransaction writes those stamps.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

using DataLayer;
using System.Data.SqlClient;
using FarsiMessageBox;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Inherits connect, disconnect, cmd, cmd1, docommand, docommand1, dataselect and dataselect1
    /// from DataAccessLayer; an instance keeps its field values between calls, so a value set for
    /// one method is still in place for the next unless it is overwritten.
    /// </summary>
    public class tbl_G1_Class:DataAccessLayer
    {
        /// <summary>
        /// Row key used in the WHERE clause of every single-row update and of Delete_Taransaction;
        /// Insert_Taransaction neither writes nor fills it.
        /// </summary>
        public long _ID_tbl_G1;
        /// <summary>
        /// Written only by Insert_Taransaction; Update_Taransaction leaves the N_G column as
        /// stored.
        /// </summary>
        public long _N_G;
        public long _ID_tbl_TarafHesab;
        public long _ID_tbl_TarafHesab_Zamen;
        /// <summary>
        /// Bound to J_G1 by both Insert_Taransaction and Update_Taransaction.
        /// </summary>
        public double _J_G1;
        public int _Mdat_G1;
        public int _Td_G1;
        public string _T_Bh_G1;
        public int _D_Bh_G1;
        public int _Jar_D_G;
        public string _Date_S_G1;
        public string _Date_C_F_G1;
        public string _Time_C_F_G1;
        /// <summary>
        /// Reaches the St_G1 column by three paths: Insert_Taransaction, Update_St_G1 (its own
        /// connection on cmd) and Update_St_G1_Taransaction (on cmd1).
        /// </summary>
        public string _St_G1;
        public string _Dsc_G1;
        /// <summary>
        /// Written only by Insert_Taransaction and Update_Type_G1_Taransaction; the full update
        /// does not touch Type_G1.
        /// </summary>
        public string _Type_G1;
        /// <summary>
        /// This group of four DirKard fields and the four Bahre fields below are each written
        /// together, by the insert and by the full update.
        /// </summary>
        public string _Cd_Moen_DirKard;
        public string _Cd_Tafsl_DirKard;
        public string _Name_tbl_Hesab_DirKard;
        public long _ID_tbl_Hesab_DirKard;
        public string _Cd_Moen_Bahre;
        public string _Cd_Tafsl_Bahre;
        public string _Name_tbl_Hesab_Bahre;
        public long _ID_tbl_Hesab_Bahre;
        /// <summary>
        /// Together with _Created_By_Tb_I_G1 this selects the rows that
        /// Delete_By_ID_And_Type_Another_tbl_Taransaction removes; any number of rows can match,
        /// including none.
        /// </summary>
        public string _Created_By_Tb_N_G1;
        public long _Created_By_Tb_I_G1;
        public long _Number_Fact;
        /// <summary>
        /// Insert_Taransaction fills the ID_tbl_SalMaly column from
        /// GlobalVars.Global_ID_tbl_SalMaly, not from this field.
        /// </summary>
        public int _ID_tbl_SalMaly;

        /// <summary>
        /// Written only at insert; none of the updates change ID_tbl_Users.
        /// </summary>
        public int _ID_tbl_Users;

        /// <summary>
        /// Sets only St_G1 of one row, opening the connection before the statement and closing it
        /// afterwards instead of relying on cmd1.
        /// </summary>
        public void Update_St_G1()
        {
            connect();
            string str;
            str = @"update tbl_G1 set  St_G1=@_St_G1
                                                  where ID_tbl_G1=@_ID_tbl_G1";

            // Parameter names match the @ placeholders in the SQL text without the @ prefix, and
            // they must be added before docommand runs.
            cmd.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
            cmd.Parameters.AddWithValue("_St_G1", SqlDbType.NVarChar).Value = _St_G1;

            docommand(str);

            // Cleared so that the next statement run on cmd starts with no leftover parameters of
            // the same names.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Adds one row from the current fields and returns docommand1's result, or false on any
        /// exception; the new row's ID_tbl_G1 is not read back into _ID_tbl_G1 here.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string str;
                // The column list and the values list run in the same order over 31 columns. The
                // edit stamps Dt_Up, Tm_Up and ID_tbl_Users_Up are filled at insert from fields
                // that default to "" and 0.
                str = @"insert into tbl_G1(N_G,ID_tbl_TarafHesab,
                                                  ID_tbl_TarafHesab_Zamen,
                                                  J_G1,
                                                  Mdat_G1,
                                                  Td_G1,
                                                  T_Bh_G1,
                                                  D_Bh_G1,
                                                  Jar_D_G,
                                                  Date_S_G1,
                                                  Date_C_F_G1,
                                                  Time_C_F_G1,
                                                  St_G1,
                                                  Dsc_G1,
                                                  Type_G1,
                                                Cd_Moen_DirKard, 
                                                Cd_Tafsl_DirKard, 
                                                Name_tbl_Hesab_DirKard, 
                                                ID_tbl_Hesab_DirKard,
                                                Cd_Moen_Bahre, 
                                                Cd_Tafsl_Bahre, 
                                                Name_tbl_Hesab_Bahre, 
                                                ID_tbl_Hesab_Bahre,  
                                                  Created_By_Tb_N_G1,
                                                  Created_By_Tb_I_G1,
                                                  Number_Fact,
                                                  ID_tbl_SalMaly,
                                                  ID_tbl_Users,
                                                  Dt_Up,
                                                  Tm_Up,
                                                  ID_tbl_Users_Up)
                                                  values(@_N_G,@_ID_tbl_TarafHesab,
                                                  @_ID_tbl_TarafHesab_Zamen,
                                                  @_J_G1,
                                                  @_Mdat_G1,
                                                  @_Td_G1,
                                                  @_T_Bh_G1,
                                                  @_D_Bh_G1,
                                                  @_Jar_D_G,
                                                  @_Date_S_G1,
                                                  @_Date_C_F_G1,
                                                  @_Time_C_F_G1,
                                                  @_St_G1,
                                                  @_Dsc_G1,
                                                  @_Type_G1,
                                                @_Cd_Moen_DirKard, 
                                                @_Cd_Tafsl_DirKard, 
                                                @_Name_tbl_Hesab_DirKard, 
                                                @_ID_tbl_Hesab_DirKard,
                                                @_Cd_Moen_Bahre, 
                                                @_Cd_Tafsl_Bahre, 
                                                @_Name_tbl_Hesab_Bahre, 
                                                @_ID_tbl_Hesab_Bahre,  
                                                  @_Created_By_Tb_N_G1,
                                                  @_Created_By_Tb_I_G1,
                                                  @_Number_Fact,
                                                  @_ID_tbl_SalMaly,
                                                  @_ID_tbl_Users,
                                                  @_Dt_Up,
                                                  @_Tm_Up,
                                                  @_ID_tbl_Users_Up)";

                cmd1.Parameters.AddWithValue("_N_G", SqlDbType.BigInt).Value = _N_G;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Zamen", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Zamen;
                cmd1.Parameters.AddWithValue("_J_G1", SqlDbType.Decimal).Value = _J_G1;
                cmd1.Parameters.AddWithValue("_Mdat_G1", SqlDbType.Int).Value = _Mdat_G1;
                cmd1.Parameters.AddWithValue("_Td_G1", SqlDbType.Int).Value = _Td_G1;
                cmd1.Parameters.AddWithValue("_T_Bh_G1", SqlDbType.NVarChar).Value = _T_Bh_G1;
                cmd1.Parameters.AddWithValue("_D_Bh_G1", SqlDbType.Int).Value = _D_Bh_G1;
                cmd1.Parameters.AddWithValue("_Jar_D_G", SqlDbType.Int).Value = _Jar_D_G;
                cmd1.Parameters.AddWithValue("_Date_S_G1", SqlDbType.NVarChar).Value = _Date_S_G1;
                cmd1.Parameters.AddWithValue("_Date_C_F_G1", SqlDbType.NVarChar).Value = _Date_C_F_G1;
                cmd1.Parameters.AddWithValue("_Time_C_F_G1", SqlDbType.NVarChar).Value = _Time_C_F_G1;
                cmd1.Parameters.AddWithValue("_St_G1", SqlDbType.NVarChar).Value = _St_G1;
                cmd1.Parameters.AddWithValue("_Dsc_G1", SqlDbType.NVarChar).Value = _Dsc_G1;
                cmd1.Parameters.AddWithValue("_Type_G1", SqlDbType.NVarChar).Value = _Type_G1;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DirKard", SqlDbType.NVarChar).Value = _Cd_Moen_DirKard;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DirKard", SqlDbType.NVarChar).Value = _Cd_Tafsl_DirKard;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DirKard", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DirKard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DirKard", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DirKard;

                cmd1.Parameters.AddWithValue("_Cd_Moen_Bahre", SqlDbType.NVarChar).Value = _Cd_Moen_Bahre;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bahre", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bahre;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bahre", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bahre;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bahre", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bahre;

                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_G1", SqlDbType.NVarChar).Value = _Created_By_Tb_N_G1;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_G1", SqlDbType.BigInt).Value = _Created_By_Tb_I_G1;
                cmd1.Parameters.AddWithValue("_Number_Fact", SqlDbType.BigInt).Value = _Number_Fact;
                // The global value is bound here, so whatever is stored in _ID_tbl_SalMaly has no
                // effect on the insert.
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                // With the defaults, a new row gets ID_tbl_Users_Up 0, which Chek_AllReady_Updated
                // treats as never stamped.
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = _ID_tbl_Users_Up;
                // Both branches clear the parameters, so the next _Taransaction call can add the
                // same names on cmd1 again.
                if (docommand1(str))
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
        /// Rewrites the editable columns of one row, chosen only by ID_tbl_G1. N_G, St_G1, Type_G1,
        /// Date_C_F_G1, Time_C_F_G1, the Created_By pair, Number_Fact, ID_tbl_SalMaly, ID_tbl_Users
        /// and the three edit stamps stay as stored; those need their own calls, such as
        /// Update_St_G1_Taransaction or Update_LastUp_Taransaction.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string str;
                str = @"update tbl_G1 set  ID_tbl_TarafHesab=@_ID_tbl_TarafHesab,
                                                  ID_tbl_TarafHesab_Zamen=@_ID_tbl_TarafHesab_Zamen,
                                                  J_G1=@_J_G1,
                                                  Mdat_G1=@_Mdat_G1,
                                                  Td_G1=@_Td_G1,
                                                  T_Bh_G1=@_T_Bh_G1,
                                                  D_Bh_G1=@_D_Bh_G1,
                                                  Jar_D_G=@_Jar_D_G,
                                                  Date_S_G1=@_Date_S_G1,
                                                  Dsc_G1=@_Dsc_G1,
                                                Cd_Moen_DirKard=@_Cd_Moen_DirKard, 
                                                Cd_Tafsl_DirKard=@_Cd_Tafsl_DirKard, 
                                                Name_tbl_Hesab_DirKard=@_Name_tbl_Hesab_DirKard, 
                                                ID_tbl_Hesab_DirKard=@_ID_tbl_Hesab_DirKard,
                                                Cd_Moen_Bahre=@_Cd_Moen_Bahre, 
                                                Cd_Tafsl_Bahre=@_Cd_Tafsl_Bahre, 
                                                Name_tbl_Hesab_Bahre=@_Name_tbl_Hesab_Bahre, 
                                                ID_tbl_Hesab_Bahre=@_ID_tbl_Hesab_Bahre
                                                  where ID_tbl_G1=@_ID_tbl_G1";

                // _ID_tbl_G1 must hold the target row's key; a key that matches nothing makes the
                // statement change no rows.
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab_Zamen", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab_Zamen;
                cmd1.Parameters.AddWithValue("_J_G1", SqlDbType.Decimal).Value = _J_G1;
                cmd1.Parameters.AddWithValue("_Mdat_G1", SqlDbType.Int).Value = _Mdat_G1;
                cmd1.Parameters.AddWithValue("_Td_G1", SqlDbType.Int).Value = _Td_G1;
                cmd1.Parameters.AddWithValue("_T_Bh_G1", SqlDbType.NVarChar).Value = _T_Bh_G1;
                cmd1.Parameters.AddWithValue("_D_Bh_G1", SqlDbType.Int).Value = _D_Bh_G1;
                cmd1.Parameters.AddWithValue("_Jar_D_G", SqlDbType.Int).Value = _Jar_D_G;
                cmd1.Parameters.AddWithValue("_Date_S_G1", SqlDbType.NVarChar).Value = _Date_S_G1;
                cmd1.Parameters.AddWithValue("_Dsc_G1", SqlDbType.NVarChar).Value = _Dsc_G1;
                cmd1.Parameters.AddWithValue("_Cd_Moen_DirKard", SqlDbType.NVarChar).Value = _Cd_Moen_DirKard;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_DirKard", SqlDbType.NVarChar).Value = _Cd_Tafsl_DirKard;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_DirKard", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_DirKard;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_DirKard", SqlDbType.BigInt).Value = _ID_tbl_Hesab_DirKard;

                cmd1.Parameters.AddWithValue("_Cd_Moen_Bahre", SqlDbType.NVarChar).Value = _Cd_Moen_Bahre;
                cmd1.Parameters.AddWithValue("_Cd_Tafsl_Bahre", SqlDbType.NVarChar).Value = _Cd_Tafsl_Bahre;
                cmd1.Parameters.AddWithValue("_Name_tbl_Hesab_Bahre", SqlDbType.NVarChar).Value = _Name_tbl_Hesab_Bahre;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab_Bahre", SqlDbType.BigInt).Value = _ID_tbl_Hesab_Bahre;


                if (docommand1(str))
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
        /// These edit-stamp fields are read by Insert_Taransaction. Update_LastUp_Taransaction
        /// binds _Dt_Up and _Tm_Up but takes the user id from GlobalVars instead of
        /// _ID_tbl_Users_Up.
        /// </summary>
        public string _Dt_Up = "";
        public string _Tm_Up = "";
        public int _ID_tbl_Users_Up = 0;
        /// <summary>
        /// Stamps one row with the last-edit date, time and user, matching on both ID_tbl_G1 and
        /// the global ID_tbl_SalMaly, so a row with another ID_tbl_SalMaly value is left alone.
        /// These are the three values Chek_AllReady_Updated later compares against an earlier read.
        /// </summary>
        public bool Update_LastUp_Taransaction()
        {
            try
            {
                string str;
                str = @"update tbl_G1 set  Dt_Up=@_Dt_Up,Tm_Up=@_Tm_Up,ID_tbl_Users_Up=@_ID_tbl_Users_Up
                                                where ID_tbl_G1=@_ID_tbl_G1 AND ID_tbl_SalMaly=@_ID_tbl_SalMaly";

                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_Dt_Up", SqlDbType.NVarChar).Value = _Dt_Up;
                cmd1.Parameters.AddWithValue("_Tm_Up", SqlDbType.NVarChar).Value = _Tm_Up;
                // The user id comes from the first row of GlobalVars.dtPermissionUser. If that
                // table has no rows or the value is not an integer, the exception is caught below
                // and the method returns false.
                cmd1.Parameters.AddWithValue("_ID_tbl_Users_Up", SqlDbType.Int).Value = int.Parse(GlobalVars.dtPermissionUser.Rows[0]["ID_tbl_Users"].ToString());

                if (docommand1(str))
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
        /// Reassigns only ID_tbl_TarafHesab of one row; every other column keeps its stored value.
        /// </summary>
        public bool Update_ID_tbl_TarafHesab_Taransaction()
        {
            try
            {
                string str;
                str = @"update tbl_G1 set  ID_tbl_TarafHesab=@_ID_tbl_TarafHesab
                                                  where ID_tbl_G1=@_ID_tbl_G1";

                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                if (docommand1(str))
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
        /// Makes the same St_G1 change as Update_St_G1, but on cmd1 without opening or closing a
        /// connection, and it reports the outcome as a bool.
        /// </summary>
        public bool Update_St_G1_Taransaction()
        {
            try
            {
                string str;
                str = @"update tbl_G1 set  St_G1=@_St_G1
                                                  where ID_tbl_G1=@_ID_tbl_G1";

                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_St_G1", SqlDbType.NVarChar).Value = _St_G1;
                if (docommand1(str))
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
        /// Changes only Type_G1 of the row keyed by _ID_tbl_G1.
        /// </summary>
        public bool Update_Type_G1_Taransaction()
        {
            try
            {
                string str;
                str = @"update tbl_G1 set  Type_G1=@_Type_G1
                                                  where ID_tbl_G1=@_ID_tbl_G1";

                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;
                cmd1.Parameters.AddWithValue("_Type_G1", SqlDbType.NVarChar).Value = _Type_G1;

                if (docommand1(str))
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
        /// Removes the rows whose ID_tbl_G1 equals _ID_tbl_G1, with no ID_tbl_SalMaly filter,
        /// unlike Update_LastUp_Taransaction and Chek_AllReady_Updated.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string str;
                str = @"delete tbl_G1 where ID_tbl_G1=@_ID_tbl_G1";


                cmd1.Parameters.AddWithValue("_ID_tbl_G1", SqlDbType.BigInt).Value = _ID_tbl_G1;

                if (docommand1(str))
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
        /// Removes every row created from the same source, matched on the pair of
        /// _Created_By_Tb_N_G1 and _Created_By_Tb_I_G1; both fields must be set before the call.
        /// </summary>
        public bool Delete_By_ID_And_Type_Another_tbl_Taransaction()
        {
            try
            {
                string str;
                str = @"delete tbl_G1 where Created_By_Tb_N_G1=@_Created_By_Tb_N_G1 and Created_By_Tb_I_G1=@_Created_By_Tb_I_G1";

                cmd1.Parameters.AddWithValue("_Created_By_Tb_N_G1", SqlDbType.NVarChar).Value = _Created_By_Tb_N_G1;
                cmd1.Parameters.AddWithValue("_Created_By_Tb_I_G1", SqlDbType.BigInt).Value = _Created_By_Tb_I_G1;
                if (docommand1(str))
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
        /// Runs caller-built SQL text through dataselect1 on cmd1 without touching the connection.
        /// Any parameters a caller added to cmd1 beforehand are removed afterwards.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();

            dt = dataselect1(query);

            cmd1.Parameters.Clear();
            return dt;
        }
        /// <summary>
        /// Runs the same kind of query as select_Taransaction, but on cmd with its own connect and
        /// disconnect around it; Chek_AllReady_Updated reads through this method, on cmd rather
        /// than cmd1.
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
        /// Decides whether the row that dt_Old was read from may still be edited. It returns false
        /// after showing a message when the row no longer exists for the current ID_tbl_SalMaly, or
        /// when its stamps differ from dt_Old's first row, and true otherwise. Once the comparison
        /// starts, dt_Old needs a first row with ID_tbl_Users_Up, Dt_Up and Tm_Up; if it is
        /// missing, the catch shows the exception text and returns false.
        /// </summary>
        public bool Chek_AllReady_Updated(DataTable dt_Old, long ID_tbl_G1)
        {
            try
            {
                ShamsiDate objshDate = new ShamsiDate();
                DataTable dt_New = new DataTable();
                // This first query only tests that the row exists; both numbers are written into
                // the text as decimal digits.
                dt_New = select(@"select ID_tbl_G1 from tbl_G1 where ID_tbl_G1=" + ID_tbl_G1.ToString()+ " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                if (dt_New.Rows.Count > 0)
                {
                }
                else
                {
                    // No matching row: the message reports that the row was removed by another
                    // form, and editing is refused.
                    MsgBox.ShowMessage(0, @".قسط مورد نظر توسط فرم دیگری حذف شده است", @"خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                    return false;
                }
                // Rows[0] exists because the existence check just passed; if the row vanishes
                // between the two queries, indexing throws and the catch returns false.
                dt_New = select(@"select Dt_Up,Tm_Up,ID_tbl_Users_Up from tbl_G1 where ID_tbl_G1=" + ID_tbl_G1.ToString() + " and ID_tbl_SalMaly=" + GlobalVars.Global_ID_tbl_SalMaly.ToString());
                // An empty or zero updater means the stored row carries no edit stamp, so it
                // passes without any look at dt_Old. Example: a freshly inserted row with
                // ID_tbl_Users_Up 0 returns true even if dt_Old holds 5.
                if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "" || dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() == "0")
                {
                    return true;
                }
                else
                {
                    // Compares the user first, then the date, then the time, as text taken from
                    // both tables; the first mismatch shows the message and stops. Example: dt_Old
                    // has user 3 and the table now has 7, so the result is false and date and time
                    // are never compared.
                    if (dt_New.Rows[0]["ID_tbl_Users_Up"].ToString() != dt_Old.Rows[0]["ID_tbl_Users_Up"].ToString())
                    {
                        MsgBox.ShowMessage(0, @".قسط مورد نظر توسط فرم دیگری ویرایش شده است", @"خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                        return false;
                    }
                    else
                    {
                        // Date equality is delegated to ShamsiDate.Check_Date_IS_Equal_Or_No, with
                        // the stored value passed first and dt_Old's value second.
                        if (objshDate.Check_Date_IS_Equal_Or_No(dt_New.Rows[0]["Dt_Up"].ToString(), dt_Old.Rows[0]["Dt_Up"].ToString()) == false)
                        {
                            MsgBox.ShowMessage(0, @".قسط مورد نظر توسط فرم دیگری ویرایش شده است", @"خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                            return false;
                        }
                        else
                        {
                            // Same user and same date: a time that Check_Time reports as false
                            // still counts as another edit on that day.
                            if (objshDate.Check_Time(dt_New.Rows[0]["Tm_Up"].ToString(), dt_Old.Rows[0]["Tm_Up"].ToString()) == false)
                            {
                                MsgBox.ShowMessage(0, @".قسط مورد نظر توسط فرم دیگری ویرایش شده است", @"خطا", "تایید", "بله", "انصراف",
                  MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                  MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                                return false;
                            }

                        }
                    }
                    // All three stamps agreed, so the row has not been stamped again since dt_Old
                    // was read.
                    return true;
                }
            }
            catch (Exception exp)
            {
                // Any exception, such as a missing column or row, is shown as its message text and
                // treated as a refusal to edit.
                MsgBox.ShowMessage(0, exp.Message, @"خطا", "تایید", "بله", "انصراف",
                       MessageBoxButtons.OK, MessageBoxIcon.Exclamation,
                       MessageBoxDefaultButton.Button1, MessageBoxOptions.RightAlign);
                return false;
            }
        }
      
    }
}
