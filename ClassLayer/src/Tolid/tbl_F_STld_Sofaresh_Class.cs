/*
 * Keeps rows of tbl_F_STld_Sofaresh, each pairing an ID_tbl_Send_Tld_Sofaresh value with an
 * ID_tbl_F_Kh value and two year IDs. It follows the same pattern as the other DataAccessLayer
 * classes here: callers set the public fields, then call a method that binds them as parameters
 * and runs one statement. The plain methods connect and disconnect around cmd. The _Taransaction
 * methods use cmd1 without connecting and return true or false. Rows can be removed by their own
 * ID, or in bulk by either of the two linked IDs.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Tolid
{
   /// <summary>
   /// Unlike tbl_F_Aglm_Formol_Tld_Class, both year IDs here come from fields, so callers must set
   /// them; nothing is read from GlobalVars.
   /// </summary>
   public class tbl_F_STld_Sofaresh_Class : DataAccessLayer
    {
        /// <summary>
        /// Insert does not send this column; Update and both Delete variants use it to select the
        /// one row they act on.
        /// </summary>
        public long _ID_tbl_F_STld_Sofaresh;
        public long _ID_tbl_Send_Tld_Sofaresh;
        public long _ID_tbl_F_Kh;
        /// <summary>
        /// Written only by the two insert methods; neither update method changes it afterwards.
        /// </summary>
        public int _ID_tbl_SalMaly_F;
        public int _ID_tbl_SalMaly;
      
        /// <summary>
        /// Adds one row from the four current field values on cmd, inside its own
        /// connect/disconnect pair.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_F_STld_Sofaresh(ID_tbl_Send_Tld_Sofaresh,
                                                           ID_tbl_F_Kh,
                                                           ID_tbl_SalMaly_F,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Send_Tld_Sofaresh,
                                                           @_ID_tbl_F_Kh,
                                                           @_ID_tbl_SalMaly_F,
                                                           @_ID_tbl_SalMaly)";
             cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly_F", SqlDbType.Int).Value = _ID_tbl_SalMaly_F;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value =_ID_tbl_SalMaly;
            docommand(query);
            // The parameters are cleared so the next call on the shared cmd does not find leftover
            // parameters with the same names.
            cmd.Parameters.Clear();
            disconnect();
          
        }

        /// <summary>
        /// Overwrites the two linked IDs and ID_tbl_SalMaly of the row chosen by
        /// _ID_tbl_F_STld_Sofaresh, so all four of those fields must be set first.
        /// </summary>
        public void Update()
        {
            connect();
            // ID_tbl_SalMaly_F is not in the SET list, so it keeps the value it was inserted with.
            string query = @"update tbl_F_STld_Sofaresh set ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh,
                                                           ID_tbl_F_Kh=@_ID_tbl_F_Kh,
                                                           ID_tbl_SalMaly=@_ID_tbl_SalMaly
                                                           where ID_tbl_F_STld_Sofaresh=@_ID_tbl_F_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            cmd.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;
            cmd.Parameters.AddWithValue("_ID_tbl_F_STld_Sofaresh", SqlDbType.Int).Value = _ID_tbl_F_STld_Sofaresh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
            

        }

        /// <summary>
        /// Deletes every row with the given ID_tbl_F_Kh, whatever its send ID or year values; zero
        /// matching rows is not treated as a failure here.
        /// </summary>
        public void Delete_By_ID_tbl_F_Kh()
        {
            connect();
            string query = @"delete from tbl_F_STld_Sofaresh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Deletes every row carrying the given ID_tbl_Send_Tld_Sofaresh, again across all years.
        /// </summary>
        public void Delete_By_ID_tbl_Send_Tld_Sofaresh()
        {
            connect();
            string query = @"delete from tbl_F_STld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Deletes at most one row, chosen by _ID_tbl_F_STld_Sofaresh.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete from tbl_F_STld_Sofaresh where ID_tbl_F_STld_Sofaresh=@_ID_tbl_F_STld_Sofaresh";
            cmd.Parameters.AddWithValue("_ID_tbl_F_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_F_STld_Sofaresh;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's SQL text on a fresh connection and returns the resulting table;
        /// clearing afterwards drops any parameters the caller added to cmd for it.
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
        /// Same insert as Insert, but on cmd1 without connect or disconnect; any exception becomes
        /// false.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
              

                string query = @"insert into tbl_F_STld_Sofaresh(ID_tbl_Send_Tld_Sofaresh,
                                                           ID_tbl_F_Kh,
                                                           ID_tbl_SalMaly_F,
                                                           ID_tbl_SalMaly) 
                                                           values(@_ID_tbl_Send_Tld_Sofaresh,
                                                           @_ID_tbl_F_Kh,
                                                           @_ID_tbl_SalMaly_F,
                                                           @_ID_tbl_SalMaly)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly_F", SqlDbType.Int).Value = _ID_tbl_SalMaly_F;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;
                // The bool from docommand1 becomes the result, and the parameters are cleared on
                // both branches so the next statement on cmd1 starts with an empty list.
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
        /// The cmd1 counterpart of Update: it changes the same three columns and returns whether
        /// docommand1 succeeded.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
               

                string query = @"update tbl_F_STld_Sofaresh set ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh,
                                                           ID_tbl_F_Kh=@_ID_tbl_F_Kh,
                                                           ID_tbl_SalMaly=@_ID_tbl_SalMaly
                                                           where ID_tbl_F_STld_Sofaresh=@_ID_tbl_F_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
                cmd1.Parameters.AddWithValue("_ID_tbl_SalMaly", SqlDbType.Int).Value = _ID_tbl_SalMaly;
                cmd1.Parameters.AddWithValue("_ID_tbl_F_STld_Sofaresh", SqlDbType.Int).Value = _ID_tbl_F_STld_Sofaresh;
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
        /// The cmd1 counterpart of Delete_By_ID_tbl_F_Kh: it removes all rows for that ID and
        /// returns the outcome as a bool.
        /// </summary>
        public bool Delete_By_ID_tbl_F_Kh_Taransaction()
        {
            try
            {
              

                string query = @"delete from tbl_F_STld_Sofaresh where ID_tbl_F_Kh=@_ID_tbl_F_Kh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_Kh", SqlDbType.BigInt).Value = _ID_tbl_F_Kh;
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
        /// The cmd1 counterpart of Delete_By_ID_tbl_Send_Tld_Sofaresh: it removes all rows for that
        /// send ID and returns true or false.
        /// </summary>
        public bool Delete_By_ID_tbl_Send_Tld_Sofaresh_Taransaction()
        {
            try
            {
              

                string query = @"delete from tbl_F_STld_Sofaresh where ID_tbl_Send_Tld_Sofaresh=@_ID_tbl_Send_Tld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_Send_Tld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_Send_Tld_Sofaresh;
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
        /// The cmd1 counterpart of Delete: it removes at most one row by its own ID and reports the
        /// outcome.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
               
                string query = @"delete from tbl_F_STld_Sofaresh where ID_tbl_F_STld_Sofaresh=@_ID_tbl_F_STld_Sofaresh";
                cmd1.Parameters.AddWithValue("_ID_tbl_F_STld_Sofaresh", SqlDbType.BigInt).Value = _ID_tbl_F_STld_Sofaresh;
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
        /// Runs caller-supplied SQL on cmd1 with no connection handling and no try block, so errors
        /// from dataselect1 propagate to the caller.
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
