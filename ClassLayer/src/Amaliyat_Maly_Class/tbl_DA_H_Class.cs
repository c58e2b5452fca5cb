/*
 * Stores, changes and removes rows of the tbl_DA_H table through the shared command objects of the
 * DataAccessLayer base class, taking every column value from the public fields. Callers fill the
 * fields first and then call a method, because each method reads them only when it binds its
 * parameters. Each operation comes in two forms: the plain form opens a connection, runs on cmd
 * and disconnects, and the Taransaction form runs on cmd1 and reports success as a bool. Every
 * method clears its command's parameters after a run that returns normally, so the next call on
 * the same shared command can bind the same names again.
 */
using System;
using DataLayer;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Row model and data access for tbl_DA_H, with one public field per column and methods that
    /// inherit cmd, cmd1 and the run helpers from DataAccessLayer.
    /// </summary>
    public class tbl_DA_H_Class : DataAccessLayer
    {
        //Property 
        public Int64 _ID_tbl_DA_H;
        public string _N_H;
        public string _Date_H;
        public double _Mablag_DA_H;
        /// <summary>
        /// Starts at 0, so an Insert or update that never sets it writes 0 to Mablag_DA_H_Az.
        /// </summary>
        public double _Mablag_DA_H_Az=0;
        public int _ID_tbl_Hesab;
        public string _DC_DA_H;
        public Int64 _ID_tbl_DA;
        /// <summary>
        /// Not read by any method here; Insert and the year-scoped deletes take the year from
        /// GlobalVars.Global_ID_tbl_SalMaly instead.
        /// </summary>
        public int _ID_tbl_SalMaly;
       
        
        //Function
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();
            string query1 = @"insert into tbl_DA_H(N_H,
                                                  Date_H,
                                                  Mablag_DA_H,
                                                  Mablag_DA_H_Az,
                                                  ID_tbl_Hesab,
                                                  DC_DA_H,
                                                  ID_tbl_DA,ID_tbl_SalMaly) 
                                                  values(@_N_H,
                                                  @_Date_H,
                                                  @_Mablag_DA_H,
                                                  @_Mablag_DA_H_Az,
                                                  @_ID_tbl_Hesab,
                                                  @_DC_DA_H,
                                                  @_ID_tbl_DA,@_ID_tbl_SalMaly)";
            // The SqlDbType given to AddWithValue becomes only the first value of the parameter,
            // and the Value assignment then replaces it with the field, so the parameter takes its
            // type from the field's value.
            cmd.Parameters.AddWithValue("_N_H", SqlDbType.NVarChar).Value = _N_H;
            cmd.Parameters.AddWithValue("_Date_H", SqlDbType.NVarChar).Value = _Date_H;
            cmd.Parameters.AddWithValue("_Mablag_DA_H", SqlDbType.Decimal).Value = _Mablag_DA_H;
            cmd.Parameters.AddWithValue("_Mablag_DA_H_Az", SqlDbType.Decimal).Value = _Mablag_DA_H_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_DC_DA_H", SqlDbType.NVarChar).Value = _DC_DA_H;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            // Whatever is in _ID_tbl_SalMaly is ignored here, because the global current year is
            // written instead.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value =GlobalVars.Global_ID_tbl_SalMaly;
            base.docommand(query1);
            // Clearing after the run lets the next method add the same parameter names to the
            // shared cmd without clashes.
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Rewrites every column except ID_tbl_SalMaly for the row whose key is _ID_tbl_DA_H, so
        /// the row keeps the year it was inserted with.
        /// </summary>
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();
            string query1 = @"update tbl_DA_H set N_H=@_N_H,
                                                  Date_H=@_Date_H,
                                                  Mablag_DA_H=@_Mablag_DA_H,
                                                  Mablag_DA_H_Az=@_Mablag_DA_H_Az,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                  DC_DA_H=@_DC_DA_H,
                                                  ID_tbl_DA=@_ID_tbl_DA 
                                                  where ID_tbl_DA_H=@_ID_tbl_DA_H";
            cmd.Parameters.AddWithValue("_ID_tbl_DA_H", SqlDbType.BigInt).Value = _ID_tbl_DA_H;
            cmd.Parameters.AddWithValue("_N_H", SqlDbType.NVarChar).Value = _N_H;
            cmd.Parameters.AddWithValue("_Date_H", SqlDbType.NVarChar).Value = _Date_H;
            cmd.Parameters.AddWithValue("_Mablag_DA_H", SqlDbType.Decimal).Value = _Mablag_DA_H;
            cmd.Parameters.AddWithValue("_Mablag_DA_H_Az", SqlDbType.Decimal).Value = _Mablag_DA_H_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_DC_DA_H", SqlDbType.NVarChar).Value = _DC_DA_H;
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
            base.docommand(query1);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Same as Update but leaves ID_tbl_DA alone, so the row stays under its parent even if
        /// _ID_tbl_DA holds another value.
        /// </summary>
        public void Update_When_Changed_Hesab()
        {
            DataLayer.DataAccessLayer.connect();
            string query1 = @"update tbl_DA_H set  N_H=@_N_H,
                                                  Date_H=@_Date_H,
                                                  Mablag_DA_H=@_Mablag_DA_H,
                                                  Mablag_DA_H_Az=@_Mablag_DA_H_Az,
                                                  DC_DA_H=@_DC_DA_H,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab
                                                  where ID_tbl_DA_H=@_ID_tbl_DA_H";

            cmd.Parameters.AddWithValue("_N_H", SqlDbType.NVarChar).Value = _N_H;
            cmd.Parameters.AddWithValue("_Date_H", SqlDbType.NVarChar).Value = _Date_H;
            cmd.Parameters.AddWithValue("_Mablag_DA_H", SqlDbType.Decimal).Value = _Mablag_DA_H;
            cmd.Parameters.AddWithValue("_Mablag_DA_H_Az", SqlDbType.Decimal).Value = _Mablag_DA_H_Az;
            cmd.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
            cmd.Parameters.AddWithValue("_DC_DA_H", SqlDbType.NVarChar).Value = _DC_DA_H;
            // The key is bound last here, while Update binds it first; SqlClient matches
            // parameters by name, so the order makes no difference.
            cmd.Parameters.AddWithValue("_ID_tbl_DA_H", SqlDbType.BigInt).Value = _ID_tbl_DA_H;
            base.docommand(query1);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes only the single row whose key equals _ID_tbl_DA_H.
        /// </summary>
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            string query1 = "delete tbl_DA_H where ID_tbl_DA_H=@_ID_tbl_DA_H";
            cmd.Parameters.AddWithValue("_ID_tbl_DA_H", SqlDbType.BigInt).Value = _ID_tbl_DA_H;
            base.docommand(query1);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Removes every row for the parent in _ID_tbl_DA, limited to the current year; for
        /// example, with _ID_tbl_DA = 5 and a global year of 3, rows with ID_tbl_DA 5 in other
        /// years remain.
        /// </summary>
        public void Delete_By_ID_tbl_DA()
        {
            DataLayer.DataAccessLayer.connect();
            string query1 = "delete tbl_DA_H where ID_tbl_DA=@_ID_tbl_DA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;    
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value= GlobalVars.Global_ID_tbl_SalMaly;
            base.docommand(query1);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Runs caller-built SQL text as-is through dataselect on its own connection and returns
        /// the resulting table.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dt=base.dataselect(query);
            // The parameters are cleared after the select, so any that were bound before the call
            // are not carried into the next command.
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }

        //Transaction Function
        public bool Insert_Taransaction()
        {
            try
            {
                string query1 = @"insert into tbl_DA_H(N_H,
                                                  Date_H,
                                                  Mablag_DA_H,
                                                  Mablag_DA_H_Az,
                                                  ID_tbl_Hesab,
                                                  DC_DA_H,
                                                  ID_tbl_DA,ID_tbl_SalMaly) 
                                                  values(@_N_H,
                                                  @_Date_H,
                                                  @_Mablag_DA_H,
                                                  @_Mablag_DA_H_Az,
                                                  @_ID_tbl_Hesab,
                                                  @_DC_DA_H,
                                                  @_ID_tbl_DA,@_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_N_H", SqlDbType.NVarChar).Value = _N_H;
                cmd1.Parameters.AddWithValue("_Date_H", SqlDbType.NVarChar).Value = _Date_H;
                cmd1.Parameters.AddWithValue("_Mablag_DA_H", SqlDbType.Decimal).Value = _Mablag_DA_H;
                cmd1.Parameters.AddWithValue("_Mablag_DA_H_Az", SqlDbType.Decimal).Value = _Mablag_DA_H_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_DC_DA_H", SqlDbType.NVarChar).Value = _DC_DA_H;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The bool from docommand1 is passed on, so a caller running several of these
                // steps can stop at the first false.
                if (base.docommand1(query1) == true)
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
        /// Transaction form of Update, on cmd1, with the same columns and the same untouched year
        /// column.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string query1 = @"update tbl_DA_H set N_H=@_N_H,
                                                  Date_H=@_Date_H,
                                                  Mablag_DA_H=@_Mablag_DA_H,
                                                  Mablag_DA_H_Az=@_Mablag_DA_H_Az,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab,
                                                  DC_DA_H=@_DC_DA_H,
                                                  ID_tbl_DA=@_ID_tbl_DA 
                                                  where ID_tbl_DA_H=@_ID_tbl_DA_H";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_H", SqlDbType.BigInt).Value = _ID_tbl_DA_H;
                cmd1.Parameters.AddWithValue("_N_H", SqlDbType.NVarChar).Value = _N_H;
                cmd1.Parameters.AddWithValue("_Date_H", SqlDbType.NVarChar).Value = _Date_H;
                cmd1.Parameters.AddWithValue("_Mablag_DA_H", SqlDbType.Decimal).Value = _Mablag_DA_H;
                cmd1.Parameters.AddWithValue("_Mablag_DA_H_Az", SqlDbType.Decimal).Value = _Mablag_DA_H_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_DC_DA_H", SqlDbType.NVarChar).Value = _DC_DA_H;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                if (base.docommand1(query1)==true)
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
        /// Transaction form of Update_When_Changed_Hesab, leaving both ID_tbl_DA and ID_tbl_SalMaly
        /// as they are.
        /// </summary>
        public bool Update_When_Changed_Hesab_Taransaction()
        {
            try
            {
                string query1 = @"update tbl_DA_H set  N_H=@_N_H,
                                                  Date_H=@_Date_H,
                                                  Mablag_DA_H=@_Mablag_DA_H,
                                                  Mablag_DA_H_Az=@_Mablag_DA_H_Az,
                                                  DC_DA_H=@_DC_DA_H,
                                                  ID_tbl_Hesab=@_ID_tbl_Hesab
                                                  where ID_tbl_DA_H=@_ID_tbl_DA_H";

                cmd1.Parameters.AddWithValue("_N_H", SqlDbType.NVarChar).Value = _N_H;
                cmd1.Parameters.AddWithValue("_Date_H", SqlDbType.NVarChar).Value = _Date_H;
                cmd1.Parameters.AddWithValue("_Mablag_DA_H", SqlDbType.Decimal).Value = _Mablag_DA_H;
                cmd1.Parameters.AddWithValue("_Mablag_DA_H_Az", SqlDbType.Decimal).Value = _Mablag_DA_H_Az;
                cmd1.Parameters.AddWithValue("_ID_tbl_Hesab", SqlDbType.Int).Value = _ID_tbl_Hesab;
                cmd1.Parameters.AddWithValue("_DC_DA_H", SqlDbType.NVarChar).Value = _DC_DA_H;
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_H", SqlDbType.BigInt).Value = _ID_tbl_DA_H;
                if (base.docommand1(query1) == true)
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
        /// Transaction form of Delete, removing the one row keyed by _ID_tbl_DA_H through cmd1.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query1 = "delete tbl_DA_H where ID_tbl_DA_H=@_ID_tbl_DA_H";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA_H", SqlDbType.BigInt).Value = _ID_tbl_DA_H;
                if (base.docommand1(query1) == true)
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
            catch(Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Transaction form of Delete_By_ID_tbl_DA, removing all rows of _ID_tbl_DA in the current
        /// global year through cmd1.
        /// </summary>
        public bool Delete_By_ID_tbl_DA_Taransaction()
        {
            try
            {
                string query1 = "delete tbl_DA_H where ID_tbl_DA=@_ID_tbl_DA and ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_DA", SqlDbType.BigInt).Value = _ID_tbl_DA;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                if (base.docommand1(query1) == true)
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
            catch(Exception ex)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs caller SQL through dataselect1 on the connection already open for cmd1, returns the
        /// table and clears cmd1's parameters, without catching errors the way the other
        /// Taransaction methods do.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
