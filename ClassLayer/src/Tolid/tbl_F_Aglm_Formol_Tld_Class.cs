/*
 * Reads and writes rows of the tbl_F_Aglm_Formol_Tld table through SQL commands inherited from
 * DataAccessLayer. Callers fill the public fields, then call a method that binds those fields as
 * named parameters and runs one fixed statement. There are two parallel sets of methods. The plain
 * set opens its own connection on cmd and closes it afterwards. The _Taransaction set works on
 * cmd1 without connecting, and reports success as a bool instead of letting errors escape. Every
 * method clears its command's parameters after running, because the same inherited command object
 * is reused by the next call.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Tolid
{
   /// <summary>
   /// Holds no state of its own beyond the public fields below, so one instance can be reused
   /// across several calls as long as the fields are reset before each one.
   /// </summary>
   public class tbl_F_Aglm_Formol_Tld_Class : DataAccessLayer
    {
        /// <summary>
        /// Insert does not send this column, so Insert neither sets nor reads it; Update, Delete
        /// and Delete_Taransaction use it to pick the single row they change.
        /// </summary>
        public long _ID_tbl_F_Aglm_Formol_Tld;
        public long _ID_tbl_Kala_Mavad;
        public int _ID_tblVahede_Kala;
        public long _ID_tbl_Kala_Replace;
        public long _ID_tbl_Anbar_Mavad;
        public double _V_Asl;
        public double _V_Fare;
        public double _Tedad;
        public int _Drsd_Afzayesh;
        public int _Drsd_Kahesh;
        /// <summary>
        /// Shared by all rows that belong to the same formula record; Insert writes it, and
        /// Delete_By_ID_Formol_Tld uses it to remove every such row at once.
        /// </summary>
        public long _ID_tbl_Formol_Tld;
        public int _ID_tbl_SalMaly;



        /// <summary>
        /// Adds one row built from the current field values, using the plain command cmd and its
        /// own connect/disconnect pair around the statement.
        /// </summary>
        public void Insert()
        {
            connect();
        
            // The row ID column is not listed, so the ID of the new row is not produced here and
            // is not read back into _ID_tbl_F_Aglm_Formol_Tld.
            string query = @"insert into tbl_F_Aglm_Formol_Tld(ID_tbl_Kala_Mavad,
                                                           ID_tblVahede_Kala,
                                                           ID_tbl_Kala_Replace,
                                                           ID_tbl_Anbar_Mavad,
                                                           V_Asl,
                                                           V_Fare,
                                                           Tedad,
                                                           Drsd_Afzayesh,
                                                           Drsd_Kahesh,
                                                           ID_tbl_Formol_Tld, 
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Kala_Mavad,
                                                           @_ID_tblVahede_Kala,
                                                           @_ID_tbl_Kala_Replace,
                                                           @_ID_tbl_Anbar_Mavad,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_Tedad,
                                                           @_Drsd_Afzayesh,
                                                           @_Drsd_Kahesh,
                                                           @_ID_tbl_Formol_Tld,
                                                           @_ID_tbl_SalMaly)";
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Mavad", SqlDbType.BigInt).Value = _ID_tbl_Kala_Mavad;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Replace", SqlDbType.BigInt).Value = _ID_tbl_Kala_Replace;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Mavad", SqlDbType.Int).Value = _ID_tbl_Anbar_Mavad;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Drsd_Afzayesh", SqlDbType.Int).Value = _Drsd_Afzayesh;
            cmd.Parameters.AddWithValue("_Drsd_Kahesh", SqlDbType.Int).Value = _Drsd_Kahesh;
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;
            // The year column is taken from GlobalVars.Global_ID_tbl_SalMaly at the moment of the
            // call, not from a field, so every inserted row carries whatever value that global
            // holds then.
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            // The parameters must all be on cmd before this runs, since the statement text refers
            // to each of them by name.
            docommand(query);

            // The parameters are cleared before the next call reuses cmd; without this, the next
            // call would add a second parameter of the same name to the shared command.
            cmd.Parameters.Clear();
            disconnect();
          
        }

        /// <summary>
        /// Rewrites the editable columns of the row whose ID is in _ID_tbl_F_Aglm_Formol_Tld; the
        /// caller must set that ID as well as every value field, because each column in the SET
        /// list is overwritten.
        /// </summary>
        public void Update()
        {
            connect();
            
            // ID_tbl_Formol_Tld and ID_tbl_SalMaly are not in the SET list, so a row keeps the
            // group and year it was inserted with.
            string query = @"update tbl_F_Aglm_Formol_Tld set ID_tbl_Kala_Mavad=@_ID_tbl_Kala_Mavad,
                                                           ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                           ID_tbl_Kala_Replace=@_ID_tbl_Kala_Replace,
                                                           ID_tbl_Anbar_Mavad=@_ID_tbl_Anbar_Mavad,
                                                           V_Asl=@_V_Asl,
                                                           V_Fare=@_V_Fare,
                                                           Tedad=@_Tedad,
                                                           Drsd_Afzayesh=@_Drsd_Afzayesh,
                                                           Drsd_Kahesh=@_Drsd_Kahesh
                                                 where ID_tbl_F_Aglm_Formol_Tld=@_ID_tbl_F_Aglm_Formol_Tld";
            
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Mavad", SqlDbType.BigInt).Value = _ID_tbl_Kala_Mavad;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Replace", SqlDbType.BigInt).Value = _ID_tbl_Kala_Replace;
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar_Mavad", SqlDbType.Int).Value = _ID_tbl_Anbar_Mavad;
            cmd.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
            cmd.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
            cmd.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
            cmd.Parameters.AddWithValue("_Drsd_Afzayesh", SqlDbType.Int).Value = _Drsd_Afzayesh;
            cmd.Parameters.AddWithValue("_Drsd_Kahesh", SqlDbType.Int).Value = _Drsd_Kahesh;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Formol_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
            

        }

        /// <summary>
        /// Removes every row of one formula group in the current year, using _ID_tbl_Formol_Tld and
        /// the global year value.
        /// </summary>
        public void Delete_By_ID_Formol_Tld()
        {
            connect();
           
            // Both conditions must match. For example, if group 7 has rows under years 1 and 2 and
            // the global value is 2, only the year-2 rows are deleted.
            string query = @"delete tbl_F_Aglm_Formol_Tld where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld
                                                          AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
            cmd.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
            
        }

        /// <summary>
        /// Removes at most one row, the one matching _ID_tbl_F_Aglm_Formol_Tld, with no year
        /// filter.
        /// </summary>
        public void Delete()
        {
            connect();
            
            string query = @"delete from tbl_F_Aglm_Formol_Tld where ID_tbl_F_Aglm_Formol_Tld=@_ID_tbl_F_Aglm_Formol_Tld";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Aglm_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Formol_Tld;
            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs caller-supplied SQL text on a fresh connection and returns the filled table; the
        /// statement is used exactly as given.
        /// </summary>
        public DataTable select(string query)
        {
           
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // This also removes any parameters a caller placed on cmd before calling, so each
            // select starts the next call with an empty list.
            cmd.Parameters.Clear();
            disconnect();
           
            return dt;
        }






        /// <summary>
        /// Same insert as Insert, but on cmd1 with no connect or disconnect, so it relies on cmd1
        /// having already been prepared by its caller.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // Any exception thrown while binding or running is turned into a false result instead
            // of propagating.
            try
            {
              

                string query = @"insert into tbl_F_Aglm_Formol_Tld(ID_tbl_Kala_Mavad,
                                                           ID_tblVahede_Kala,
                                                           ID_tbl_Kala_Replace,
                                                           ID_tbl_Anbar_Mavad,
                                                           V_Asl,
                                                           V_Fare,
                                                           Tedad,
                                                           Drsd_Afzayesh,
                                                           Drsd_Kahesh,
                                                           ID_tbl_Formol_Tld, 
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Kala_Mavad,
                                                           @_ID_tblVahede_Kala,
                                                           @_ID_tbl_Kala_Replace,
                                                           @_ID_tbl_Anbar_Mavad,
                                                           @_V_Asl,
                                                           @_V_Fare,
                                                           @_Tedad,
                                                           @_Drsd_Afzayesh,
                                                           @_Drsd_Kahesh,
                                                           @_ID_tbl_Formol_Tld,
                                                           @_ID_tbl_SalMaly)";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Mavad", SqlDbType.BigInt).Value = _ID_tbl_Kala_Mavad;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Replace", SqlDbType.BigInt).Value = _ID_tbl_Kala_Replace;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Mavad", SqlDbType.Int).Value = _ID_tbl_Anbar_Mavad;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Drsd_Afzayesh", SqlDbType.Int).Value = _Drsd_Afzayesh;
                cmd1.Parameters.AddWithValue("_Drsd_Kahesh", SqlDbType.Int).Value = _Drsd_Kahesh;
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = GlobalVars.Global_ID_tbl_SalMaly;
                // The bool reported by docommand1 is passed straight back, and the parameters are
                // cleared on both paths so cmd1 is ready for the next statement in the same
                // sequence.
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
                // A false result here looks the same to the caller as a false result from
                // docommand1, so callers cannot tell which of the two failed.
                return false;

            }

        }
        /// <summary>
        /// The cmd1 counterpart of Update: it changes the same columns, keeps the same row
        /// selection, and reports the outcome as true or false.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
              

                string query = @"update tbl_F_Aglm_Formol_Tld set ID_tbl_Kala_Mavad=@_ID_tbl_Kala_Mavad,
                                                           ID_tblVahede_Kala=@_ID_tblVahede_Kala,
                                                           ID_tbl_Kala_Replace=@_ID_tbl_Kala_Replace,
                                                           ID_tbl_Anbar_Mavad=@_ID_tbl_Anbar_Mavad,
                                                           V_Asl=@_V_Asl,
                                                           V_Fare=@_V_Fare,
                                                           Tedad=@_Tedad,
                                                           Drsd_Afzayesh=@_Drsd_Afzayesh,
                                                           Drsd_Kahesh=@_Drsd_Kahesh
                                                 where ID_tbl_F_Aglm_Formol_Tld=@_ID_tbl_F_Aglm_Formol_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Mavad", SqlDbType.BigInt).Value = _ID_tbl_Kala_Mavad;
                cmd1.Parameters.AddWithValue("_ID_tblVahede_Kala", SqlDbType.Int).Value = _ID_tblVahede_Kala;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Replace", SqlDbType.BigInt).Value = _ID_tbl_Kala_Replace;
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar_Mavad", SqlDbType.Int).Value = _ID_tbl_Anbar_Mavad;
                cmd1.Parameters.AddWithValue("_V_Asl", SqlDbType.Decimal).Value = _V_Asl;
                cmd1.Parameters.AddWithValue("_V_Fare", SqlDbType.Decimal).Value = _V_Fare;
                cmd1.Parameters.AddWithValue("_Tedad", SqlDbType.Decimal).Value = _Tedad;
                cmd1.Parameters.AddWithValue("_Drsd_Afzayesh", SqlDbType.Int).Value = _Drsd_Afzayesh;
                cmd1.Parameters.AddWithValue("_Drsd_Kahesh", SqlDbType.Int).Value = _Drsd_Kahesh;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Formol_Tld;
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
            catch (Exception)
            {
                return false;

            }

        }

        /// <summary>
        /// The cmd1 counterpart of Delete_By_ID_Formol_Tld: it removes all rows of the group for
        /// the global year and returns whether docommand1 reported success.
        /// </summary>
        public bool Delete_By_ID_Formol_Tld_Taransaction()
        {
            try
            {
              
                string query = @"delete tbl_F_Aglm_Formol_Tld where ID_tbl_Formol_Tld=@_ID_tbl_Formol_Tld
                                                          AND   ID_tbl_SalMaly=@_ID_tbl_SalMaly";
                cmd1.Parameters.AddWithValue("_ID_tbl_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_Formol_Tld;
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
            catch (Exception)
            {
                return false;

            }

        }

        /// <summary>
        /// The cmd1 counterpart of Delete: it removes the single row matching
        /// _ID_tbl_F_Aglm_Formol_Tld and reports the outcome as a bool.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {

             
                string query = @"delete from tbl_F_Aglm_Formol_Tld where ID_tbl_F_Aglm_Formol_Tld=@_ID_tbl_F_Aglm_Formol_Tld";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Aglm_Formol_Tld", SqlDbType.BigInt).Value = _ID_tbl_F_Aglm_Formol_Tld;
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
        /// Runs caller-supplied SQL on cmd1 without opening a connection; unlike the other
        /// _Taransaction methods it has no try block, so exceptions from dataselect1 reach the
        /// caller.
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
