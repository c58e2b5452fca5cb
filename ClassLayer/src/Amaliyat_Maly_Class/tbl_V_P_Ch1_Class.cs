/*
 * Maps one row of table tbl_V_P_Ch1 onto public fields and writes it with parameterized SQL.
 * Callers fill the fields, then call a method that copies them into command parameters, runs the
 * statement and clears the parameters again. The methods before the Transaction marker work on the
 * inherited cmd and wrap each statement in connect and disconnect. The methods after the marker
 * use cmd1 instead and never open or close anything. They report success as a bool, so several of
 * them can run in a row on a connection the caller prepares and ends. The full Update leaves
 * Use_AvalD_V_P_Ch, Trans_Frm_Old and ID_tbl_S1 alone, and each of those three columns has its own
 * single-column update.
 */
using System;
using System.Data;
using DataLayer;


namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Inherits cmd, cmd1 and the connect, disconnect, docommand, docommand1, dataselect and
    /// dataselect1 helpers from DataAccessLayer. Field values persist between calls, so one
    /// instance can run several statements without being refilled.
    /// </summary>
    public class tbl_V_P_Ch1_Class : DataAccessLayer
    {
              /// <summary>
              /// Row key used in the WHERE clause of Update, the single-column updates and Delete.
              /// Insert never writes or reads it back, so after an insert it keeps whatever value
              /// it had before.
              /// </summary>
              public Int64 _ID_tbl_V_P_Ch1;
              /// <summary>
              /// Parent key written by Insert and Update. Delete_By_ID_tbl_P_Ch1 matches every row
              /// that shares it.
              /// </summary>
              public Int64 _ID_tbl_P_Ch1;
              /// <summary>
              /// The string fields start as null. Fill each one before Insert or Update, because
              /// every one of them is copied into a parameter.
              /// </summary>
              public String _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
              public String _Code_Hesab_Sarfasl_Moein_V_P_Ch;
              public String _rdoEnglish_V_P_Ch;
              public String _rdoPersian_V_P_Ch;
              /// <summary>
              /// Date and time are stored as NVarChar text. No parsing or formatting happens here,
              /// so the caller decides the format and must keep it consistent across rows.
              /// </summary>
              public String _Dat_V_P_Ch;
              public String _Tim_V_P_Ch;
              public Int32 _ID_tbl_Users;
              /// <summary>
              /// Defaults to false, and _Trans_Frm_Old falls to the bool default of false. A fresh
              /// instance therefore inserts both bit columns as false.
              /// </summary>
              public  Boolean _Use_AvalD_V_P_Ch = false;
              public  Boolean _Trans_Frm_Old;  
              /// <summary>
              /// Defaults to 0, which Insert writes unless the caller sets it. Only Insert and the
              /// ID_tbl_S1 update methods send this field.
              /// </summary>
              public Int64 _ID_tbl_S1 = 0;

      
      

        /// <summary>
        /// Inserts a new row from all fields except _ID_tbl_V_P_Ch1. Later Update or Delete calls
        /// on this instance need _ID_tbl_V_P_Ch1 set some other way, for example from a select.
        /// </summary>
        public void Insert()
        {
            // Opens through the base class before any parameter is added. The disconnect at the
            // end is its pair.
            connect();
            // The column list and the values list both hold the same eleven names in the same
            // order. Adding a column means adding it to both lists and adding a matching parameter
            // below.
            String query = "insert into tbl_V_P_Ch1(ID_tbl_P_Ch1,\r\n                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch,\r\n                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch,\r\n                                                  rdoEnglish_V_P_Ch,\r\n                                                  rdoPersian_V_P_Ch,\r\n                                                  Dat_V_P_Ch,\r\n                                                  Tim_V_P_Ch,\r\n                                                  ID_tbl_Users,\r\n                                                  Use_AvalD_V_P_Ch,\r\n                                                  Trans_Frm_Old,ID_tbl_S1)\r\n                                                  values(@_ID_tbl_P_Ch1,\r\n                                                  @_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,\r\n                                                  @_Code_Hesab_Sarfasl_Moein_V_P_Ch,\r\n                                                  @_rdoEnglish_V_P_Ch,\r\n                                                  @_rdoPersian_V_P_Ch,\r\n                                                  @_Dat_V_P_Ch,\r\n                                                  @_Tim_V_P_Ch,\r\n                                                  @_ID_tbl_Users,\r\n                                                  @_Use_AvalD_V_P_Ch,\r\n                                                  @_Trans_Frm_Old,@_ID_tbl_S1)";
               // Each parameter name is its placeholder without the @. The value is read from the
               // field at call time, so the fields must be filled before Insert runs.
               cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value                                     = _ID_tbl_P_Ch1;
               cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value               = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
               cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value                = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
               cmd.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoEnglish_V_P_Ch;
               cmd.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoPersian_V_P_Ch;
               cmd.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Dat_V_P_Ch;
               cmd.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Tim_V_P_Ch;
               cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value                                        = _ID_tbl_Users;
               cmd.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value                                    = _Use_AvalD_V_P_Ch;
               cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value                                       = _Trans_Frm_Old;
               cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value                                        = _ID_tbl_S1;
               // Runs the statement on cmd with the eleven parameters just added.
               docommand(query);
               // cmd is shared by every method in the first group. Clearing here stops this call's
               // parameters from being carried into the next statement on the same command.
               cmd.Parameters.Clear();
               disconnect();      
        }
        /// <summary>
        /// Rewrites the eight descriptive columns of the row whose ID_tbl_V_P_Ch1 equals
        /// _ID_tbl_V_P_Ch1. Use_AvalD_V_P_Ch, Trans_Frm_Old and ID_tbl_S1 are not in the SET list,
        /// so values in those fields are ignored here. If no row has that key, nothing changes.
        /// </summary>
        public void Update()
        {
            connect();
            String query = "update tbl_V_P_Ch1 set  ID_tbl_P_Ch1=@_ID_tbl_P_Ch1,\r\n                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch=@_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,\r\n                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch=@_Code_Hesab_Sarfasl_Moein_V_P_Ch,\r\n                                                  rdoEnglish_V_P_Ch=@_rdoEnglish_V_P_Ch,\r\n                                                  rdoPersian_V_P_Ch=@_rdoPersian_V_P_Ch,\r\n                                                  Dat_V_P_Ch=@_Dat_V_P_Ch,\r\n                                                  Tim_V_P_Ch=@_Tim_V_P_Ch,\r\n                                                  ID_tbl_Users=@_ID_tbl_Users\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               // The key parameter drives the WHERE clause. An unset Int64 field is 0, so the
               // statement then targets key 0.
               cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;       
               cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value                                     = _ID_tbl_P_Ch1;
               cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value               = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
               cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value                = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
               cmd.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoEnglish_V_P_Ch;
               cmd.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoPersian_V_P_Ch;
               cmd.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Dat_V_P_Ch;
               cmd.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Tim_V_P_Ch;
               cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value                                        = _ID_tbl_Users;
               docommand(query);
               cmd.Parameters.Clear();
               disconnect();      
        }
        /// <summary>
        /// Changes only ID_tbl_S1 of the row keyed by _ID_tbl_V_P_Ch1. Just these two fields are
        /// read, and every other column keeps its stored value.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            String query = "update tbl_V_P_Ch1 set  ID_tbl_S1=@_ID_tbl_S1\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;       
               cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value                                        = _ID_tbl_S1;
               docommand(query);
               cmd.Parameters.Clear();
               disconnect();      
        }
        /// <summary>
        /// Changes only the Use_AvalD_V_P_Ch bit of the keyed row. This is the only way, besides
        /// Insert, that this column is written.
        /// </summary>
        public void Update_Use_AvalD_V_P_Ch()
        {
            connect();
            String query = "update tbl_V_P_Ch1 set  Use_AvalD_V_P_Ch=@_Use_AvalD_V_P_Ch\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;       
               cmd.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value                                    = _Use_AvalD_V_P_Ch;
               docommand(query);
               cmd.Parameters.Clear();
               disconnect();      
        }
        /// <summary>
        /// Changes only the Trans_Frm_Old bit of the keyed row. This is the only way, besides
        /// Insert, that this column is written.
        /// </summary>
        public void Update_Trans_Frm_Old()
        {
            connect();
            String query = "update tbl_V_P_Ch1 set  Trans_Frm_Old=@_Trans_Frm_Old\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;       
               cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value                                       = _Trans_Frm_Old;
               docommand(query);
               cmd.Parameters.Clear();
               disconnect();      
        }
       /// <summary>
       /// Removes the rows whose ID_tbl_V_P_Ch1 equals _ID_tbl_V_P_Ch1. Only that field is read.
       /// </summary>
       public void Delete()
        {
            connect();
            String query = "delete tbl_V_P_Ch1  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
            cmd.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row whose ID_tbl_P_Ch1 equals _ID_tbl_P_Ch1, which may be zero, one or
        /// many rows. For example, a parent key 7 shared by three rows deletes all three in one
        /// statement.
        /// </summary>
        public void Delete_By_ID_tbl_P_Ch1()
        {
            connect();
            String query = "delete tbl_V_P_Ch1 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";
            cmd.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value                                     = _ID_tbl_P_Ch1;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs caller-built SQL text as given through dataselect, between connect and disconnect,
        /// and returns the resulting table. No parameters are added here, so any values must
        /// already be written into the query text.
        /// </summary>
        public DataTable select(string query)
        {
            // This empty table is replaced by whatever dataselect returns on the next lines.
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            // Drops anything still attached to cmd so the next statement starts with no
            // parameters.
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

       /*----------------------------------Transaction---------------------------------------*/ 

        public bool Insert_Taransaction()
        {
            // Same insert as Insert, but it runs on cmd1 and has no connect or disconnect. The
            // caller must have cmd1's connection ready before the call and must finish it
            // afterwards. The result comes from docommand1, and any exception is turned into
            // false.
            try
            {
            String query = "insert into tbl_V_P_Ch1(ID_tbl_P_Ch1,\r\n                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch,\r\n                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch,\r\n                                                  rdoEnglish_V_P_Ch,\r\n                                                  rdoPersian_V_P_Ch,\r\n                                                  Dat_V_P_Ch,\r\n                                                  Tim_V_P_Ch,\r\n                                                  ID_tbl_Users,\r\n                                                  Use_AvalD_V_P_Ch,\r\n                                                  Trans_Frm_Old,ID_tbl_S1)\r\n                                                  values(@_ID_tbl_P_Ch1,\r\n                                                  @_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,\r\n                                                  @_Code_Hesab_Sarfasl_Moein_V_P_Ch,\r\n                                                  @_rdoEnglish_V_P_Ch,\r\n                                                  @_rdoPersian_V_P_Ch,\r\n                                                  @_Dat_V_P_Ch,\r\n                                                  @_Tim_V_P_Ch,\r\n                                                  @_ID_tbl_Users,\r\n                                                  @_Use_AvalD_V_P_Ch,\r\n                                                  @_Trans_Frm_Old,@_ID_tbl_S1)";
               // These parameters are added to cmd1, not cmd, so the transaction group and the
               // first group never share a parameter collection.
               cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value                                     = _ID_tbl_P_Ch1;
               cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value               = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value                = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
               cmd1.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoEnglish_V_P_Ch;
               cmd1.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoPersian_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Dat_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Tim_V_P_Ch;
               cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value                                        = _ID_tbl_Users;
               cmd1.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value                                    = _Use_AvalD_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value                                       = _Trans_Frm_Old;
               cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value                                        = _ID_tbl_S1;

               // Both branches clear cmd1's parameters, so the next transaction call on the same
               // command starts empty. The returned bool is docommand1's own result.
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
            catch(Exception ex)
            {
              // Any exception becomes a plain false. A caller chaining several of these calls
              // decides from the bool alone whether to go on.
              return false;
            }
        }
        public bool Update_Taransaction()
        {
            // Transaction version of Update. It uses the same SET list, so Use_AvalD_V_P_Ch,
            // Trans_Frm_Old and ID_tbl_S1 stay untouched, and it runs on cmd1 and reports success
            // as a bool.
            try
            {
            String query = "update tbl_V_P_Ch1 set  ID_tbl_P_Ch1=@_ID_tbl_P_Ch1,\r\n                                                  Code_Hesab_Sarfasl_Tafsil_V_P_Ch=@_Code_Hesab_Sarfasl_Tafsil_V_P_Ch,\r\n                                                  Code_Hesab_Sarfasl_Moein_V_P_Ch=@_Code_Hesab_Sarfasl_Moein_V_P_Ch,\r\n                                                  rdoEnglish_V_P_Ch=@_rdoEnglish_V_P_Ch,\r\n                                                  rdoPersian_V_P_Ch=@_rdoPersian_V_P_Ch,\r\n                                                  Dat_V_P_Ch=@_Dat_V_P_Ch,\r\n                                                  Tim_V_P_Ch=@_Tim_V_P_Ch,\r\n                                                  ID_tbl_Users=@_ID_tbl_Users\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               // The key is added first here, but parameters are matched by name, so their order
               // has no effect.
               cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;   
               cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value                                     = _ID_tbl_P_Ch1;
               cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_P_Ch", SqlDbType.NVarChar).Value               = _Code_Hesab_Sarfasl_Tafsil_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_P_Ch", SqlDbType.NVarChar).Value                = _Code_Hesab_Sarfasl_Moein_V_P_Ch;
               cmd1.Parameters.AddWithValue("_rdoEnglish_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoEnglish_V_P_Ch;
               cmd1.Parameters.AddWithValue("_rdoPersian_V_P_Ch", SqlDbType.NVarChar).Value                              = _rdoPersian_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Dat_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Dat_V_P_Ch;
               cmd1.Parameters.AddWithValue("_Tim_V_P_Ch", SqlDbType.NVarChar).Value                                     = _Tim_V_P_Ch;
               cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value                                        = _ID_tbl_Users;

               // Clears cmd1 on both outcomes before returning docommand1's result.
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
            catch(Exception ex)
            {
              return false;
            }
        }
        public bool Update_ID_tbl_S1_Taransaction()
        {
            // Transaction version of Update_ID_tbl_S1. It writes only ID_tbl_S1 for the row keyed
            // by _ID_tbl_V_P_Ch1.
            try
            {
            String query = "update tbl_V_P_Ch1 set  ID_tbl_S1=@_ID_tbl_S1\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;   
               cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value                                        = _ID_tbl_S1;

               // True or false is passed through unchanged from docommand1 once the parameters are
               // cleared.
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
            catch(Exception ex)
            {
              return false;
            }
        }
        public bool Update_Use_AvalD_V_P_Ch_Taransaction()
        {
            // Transaction version of Update_Use_AvalD_V_P_Ch. It sets only that bit on the keyed
            // row, through cmd1.
            try
            {
            String query = "update tbl_V_P_Ch1 set  Use_AvalD_V_P_Ch=@_Use_AvalD_V_P_Ch\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;   
               cmd1.Parameters.AddWithValue("_Use_AvalD_V_P_Ch", SqlDbType.Bit).Value                                    = _Use_AvalD_V_P_Ch;

               // Clears cmd1 on both outcomes so the following statement on the same command does
               // not inherit these two parameters.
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
            catch(Exception ex)
            {
              return false;
            }
        }
        public bool Update_Trans_Frm_Old_Taransaction()
        {
            // Transaction version of Update_Trans_Frm_Old. It sets only that bit on the keyed row,
            // through cmd1.
            try
            {
            String query = "update tbl_V_P_Ch1 set  Trans_Frm_Old=@_Trans_Frm_Old\r\n                                                  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
               cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                   = _ID_tbl_V_P_Ch1;   
               cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value                                       = _Trans_Frm_Old;

               // Clears cmd1 on both outcomes before returning docommand1's result.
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
            catch(Exception ex)
            {
              return false;
            }
        }
       public bool Delete_Taransaction()
        {
            // Transaction version of Delete. It removes the rows matching _ID_tbl_V_P_Ch1 on cmd1
            // and returns docommand1's result, or false on an exception.
            try
            {
            String query = "delete tbl_V_P_Ch1  where ID_tbl_V_P_Ch1=@_ID_tbl_V_P_Ch1";
            cmd1.Parameters.AddWithValue("_ID_tbl_V_P_Ch1", SqlDbType.BigInt).Value                                  = _ID_tbl_V_P_Ch1;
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
            catch(Exception ex)
            {
              return false;
            }
        }

        public bool Delete_By_ID_tbl_P_Ch1_Taransaction()
        {
            // Transaction version of Delete_By_ID_tbl_P_Ch1. It removes every row sharing
            // _ID_tbl_P_Ch1, whether none, one or many, on cmd1.
            try
            {
            String query = "delete tbl_V_P_Ch1 where ID_tbl_P_Ch1=@_ID_tbl_P_Ch1";
            cmd1.Parameters.AddWithValue("_ID_tbl_P_Ch1", SqlDbType.BigInt).Value                                    = _ID_tbl_P_Ch1;
               // Clears cmd1 on both outcomes so the next statement in the same sequence starts
               // with no parameters.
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
            catch(Exception ex)
            {
              return false;
            }
        }

        /// <summary>
        /// Runs caller-built SQL through dataselect1 on cmd1 without connect or disconnect, so it
        /// reads over the connection the caller already prepared. It has no try block, so
        /// exceptions reach the caller, unlike the bool-returning methods above.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            // Clears cmd1 after the read so the next statement on it starts with no parameters.
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
