/*
 * Maps one row of table tbl_V_Khrj_Ch to public fields and writes it with parameterized insert,
 * update and delete statements. Callers fill the fields first and then call a method, and each
 * method reads only the fields its statement names. There are two parallel sets of methods. The
 * plain ones wrap each statement in connect and disconnect on the inherited cmd. The _Taransaction
 * ones use the inherited cmd1 without opening or closing anything, return a Boolean and turn
 * exceptions into false. Both sets clear the command's parameters after running, so the shared
 * command can be reused for the next statement.
 */
using System;
using DataLayer;
using System.Data.SqlClient;
using System.Data;
using System.Windows.Forms;
using System.Security.Cryptography.X509Certificates;

namespace ClassLayer.Amaliyat_Maly_Class
{
    /// <summary>
    /// Holds one row's values in public fields and inherits the commands and connection helpers it
    /// uses from DataAccessLayer.
    /// </summary>
    public class tbl_V_Khrj_Ch_Class : DataAccessLayer
    {
        
        
        /// <summary>
        /// Row key used by Update, Update_ID_tbl_S1 and Delete and their _Taransaction forms to
        /// pick rows; Insert neither writes it nor fills it in afterwards.
        /// </summary>
        public long _ID_tbl_V_Khrj_Ch;
        /// <summary>
        /// Parent key written by Insert and used by the Delete_By_ID_tbl_Khrj_Ch methods to remove
        /// every row that shares it.
        /// </summary>
        public long _ID_tbl_Khrj_Ch;
        public string _Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch;
        public string _Code_Hesab_Sarfasl_Moein_V_Khrj_Ch;
        public string _rdoEnglish_V_Khrj_Ch;
        public string _rdoPersian_V_Khrj_Ch;
        /// <summary>
        /// Date and time are kept as plain strings and sent as text, with no format check in this
        /// class.
        /// </summary>
        public string _Dat_V_Khrj_Ch;
        public string _Tim_V_Khrj_Ch;
        public Int32 _ID_tbl_Users;
        /// <summary>
        /// Written by Insert and used as a second filter only in
        /// Delete_By_ID_tbl_Khrj_Ch_Taransaction1; neither update method changes it.
        /// </summary>
        public Boolean _Trans_Frm_Old;
        /// <summary>
        /// Defaults to 0, so an Insert made without setting it stores 0; afterwards it changes only
        /// through the Update_ID_tbl_S1 methods.
        /// </summary>
        public long _ID_tbl_S1 = 0;


        /// <summary>
        /// Opens the connection, runs the insert through docommand, then clears parameters and
        /// disconnects; nothing is returned, not even the new row's key.
        /// </summary>
        public void Insert()
        {
            connect();
            string str1 = @"insert into tbl_V_Khrj_Ch(ID_tbl_Khrj_Ch,
                                                  Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch,
                                                  Code_Hesab_Sarfasl_Moein_V_Khrj_Ch,
                                                  rdoEnglish_V_Khrj_Ch,
                                                  rdoPersian_V_Khrj_Ch,
                                                  Dat_V_Khrj_Ch,
                                                  Tim_V_Khrj_Ch,
                                                  ID_tbl_Users,
                                                  Trans_Frm_Old,
                                                  ID_tbl_S1)
                                                  values(@_ID_tbl_Khrj_Ch,
                                                  @_Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch,
                                                  @_Code_Hesab_Sarfasl_Moein_V_Khrj_Ch,
                                                  @_rdoEnglish_V_Khrj_Ch,
                                                  @_rdoPersian_V_Khrj_Ch,
                                                  @_Dat_V_Khrj_Ch,
                                                  @_Tim_V_Khrj_Ch,
                                                  @_ID_tbl_Users,
                                                  @_Trans_Frm_Old,
                                                  @_ID_tbl_S1)";

            // The second argument is only the initial value, because the assignment replaces it,
            // so each parameter's type follows the field's .NET type (long, string, int or bool).
            cmd.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_rdoEnglish_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_rdoPersian_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Dat_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Dat_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Tim_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Tim_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            cmd.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(str1);
            // Parameters stay on the shared cmd until cleared; leaving them would put duplicate
            // names on the next statement run through it.
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Rewrites only the two rdo texts, the date, the time and the user of the matching row;
        /// the parent key, both account codes, Trans_Frm_Old and ID_tbl_S1 keep their stored
        /// values.
        /// </summary>
        public void Update()
        {
            connect();
            string str1 = @"update tbl_V_Khrj_Ch set  rdoEnglish_V_Khrj_Ch=@_rdoEnglish_V_Khrj_Ch,
                                                  rdoPersian_V_Khrj_Ch=@_rdoPersian_V_Khrj_Ch,
                                                  Dat_V_Khrj_Ch=@_Dat_V_Khrj_Ch,
                                                  Tim_V_Khrj_Ch=@_Tim_V_Khrj_Ch,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                  where ID_tbl_V_Khrj_Ch=@_ID_tbl_V_Khrj_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_V_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_rdoEnglish_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_rdoPersian_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Dat_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Dat_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_Tim_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Tim_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Changes only ID_tbl_S1 on rows whose key equals _ID_tbl_V_Khrj_Ch; all other fields are
        /// ignored.
        /// </summary>
        public void Update_ID_tbl_S1()
        {
            connect();
            string str1 = @"update tbl_V_Khrj_Ch set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_V_Khrj_Ch=@_ID_tbl_V_Khrj_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_V_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Khrj_Ch;
            cmd.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Deletes the rows whose ID_tbl_V_Khrj_Ch equals the field; a key with no match deletes
        /// nothing and raises no error here.
        /// </summary>
        public void Delete()
        {
            connect();
            string str1 = @"delete tbl_V_Khrj_Ch  where ID_tbl_V_Khrj_Ch=@_ID_tbl_V_Khrj_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_V_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Khrj_Ch;
            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes every row of the parent whatever its Trans_Frm_Old; for example, with
        /// _ID_tbl_Khrj_Ch = 7 all rows having ID_tbl_Khrj_Ch 7 are deleted.
        /// </summary>
        public void Delete_By_ID_tbl_Khrj_Ch()
        {
            connect();
            string str1 = @"delete tbl_V_Khrj_Ch where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch";
            cmd.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;
            docommand(str1);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the query text exactly as given through dataselect, with no parameters added here,
        /// and returns the table dataselect produces in place of the empty one created first.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable ds = new DataTable();
            connect();
            ds = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return ds;
        }

        /// <summary>
        /// Runs the same insert as Insert but on cmd1 with no connect or disconnect, so cmd1 must
        /// be usable before the call and the caller owns opening and closing it.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                string str1 = @"insert into tbl_V_Khrj_Ch(ID_tbl_Khrj_Ch,
                                                  Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch,
                                                  Code_Hesab_Sarfasl_Moein_V_Khrj_Ch,
                                                  rdoEnglish_V_Khrj_Ch,
                                                  rdoPersian_V_Khrj_Ch,
                                                  Dat_V_Khrj_Ch,
                                                  Tim_V_Khrj_Ch,
                                                  ID_tbl_Users,
                                                  Trans_Frm_Old,
                                                  ID_tbl_S1)
                                                  values(@_ID_tbl_Khrj_Ch,
                                                  @_Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch,
                                                  @_Code_Hesab_Sarfasl_Moein_V_Khrj_Ch,
                                                  @_rdoEnglish_V_Khrj_Ch,
                                                  @_rdoPersian_V_Khrj_Ch,
                                                  @_Dat_V_Khrj_Ch,
                                                  @_Tim_V_Khrj_Ch,
                                                  @_ID_tbl_Users,
                                                  @_Trans_Frm_Old,
                                                  @_ID_tbl_S1)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Tafsil_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_rdoEnglish_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_rdoPersian_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Dat_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Dat_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Tim_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Tim_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                // The Boolean from docommand1 is passed straight through, and parameters are
                // cleared on both branches so cmd1 can take the next statement of the same
                // sequence.
                if (docommand1(str1))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception exp)
            {
                // Any exception becomes false, so callers see only that the step failed, not why.
                return false;
            }
        }
        /// <summary>
        /// Sets the same five columns as Update, but on cmd1, and returns docommand1's result.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                string str1 = @"update tbl_V_Khrj_Ch set  rdoEnglish_V_Khrj_Ch=@_rdoEnglish_V_Khrj_Ch,
                                                  rdoPersian_V_Khrj_Ch=@_rdoPersian_V_Khrj_Ch,
                                                  Dat_V_Khrj_Ch=@_Dat_V_Khrj_Ch,
                                                  Tim_V_Khrj_Ch=@_Tim_V_Khrj_Ch,
                                                  ID_tbl_Users=@_ID_tbl_Users
                                                  where ID_tbl_V_Khrj_Ch=@_ID_tbl_V_Khrj_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_V_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_rdoEnglish_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoEnglish_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_rdoPersian_V_Khrj_Ch", SqlDbType.NVarChar).Value = _rdoPersian_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Dat_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Dat_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Tim_V_Khrj_Ch", SqlDbType.NVarChar).Value = _Tim_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;
                if (docommand1(str1))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }
        /// <summary>
        /// Form of Update_ID_tbl_S1 for cmd1; it reads only _ID_tbl_V_Khrj_Ch and _ID_tbl_S1.
        /// </summary>
        public Boolean Update_ID_tbl_S1_Taransaction()
        {
            try
            {
                string str1 = @"update tbl_V_Khrj_Ch set ID_tbl_S1=@_ID_tbl_S1 where ID_tbl_V_Khrj_Ch=@_ID_tbl_V_Khrj_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_V_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_ID_tbl_S1", SqlDbType.BigInt).Value = _ID_tbl_S1;
                if (docommand1(str1))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }

        /// <summary>
        /// Form of Delete for cmd1; it reads only _ID_tbl_V_Khrj_Ch.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                string str1 = @"delete tbl_V_Khrj_Ch  where ID_tbl_V_Khrj_Ch=@_ID_tbl_V_Khrj_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_V_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_V_Khrj_Ch;
                if (docommand1(str1))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes all of the parent's rows on cmd1, with no filter on Trans_Frm_Old.
        /// </summary>
        public Boolean Delete_By_ID_tbl_Khrj_Ch_Taransaction()
        {
            try
            {
                string str1 = @"delete tbl_V_Khrj_Ch where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch";
                cmd1.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;
                if (docommand1(str1))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }
        /// <summary>
        /// Like Delete_By_ID_tbl_Khrj_Ch_Taransaction, but it keeps rows whose flag differs: with
        /// _Trans_Frm_Old true, only the parent's rows flagged true are deleted and those flagged
        /// false remain.
        /// </summary>
        public Boolean Delete_By_ID_tbl_Khrj_Ch_Taransaction1()
        {
            try
            {
                string str1 = @"delete tbl_V_Khrj_Ch where ID_tbl_Khrj_Ch=@_ID_tbl_Khrj_Ch and Trans_Frm_Old=@_Trans_Frm_Old";
                cmd1.Parameters.AddWithValue("_ID_tbl_Khrj_Ch", SqlDbType.BigInt).Value = _ID_tbl_Khrj_Ch;
                cmd1.Parameters.AddWithValue("_Trans_Frm_Old", SqlDbType.Bit).Value = _Trans_Frm_Old;
                if (docommand1(str1))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                else
                {
                    cmd1.Parameters.Clear(); return false;
                }
            }
            catch (Exception exp)
            {
                return false;
            }
        }
        /// <summary>
        /// Runs the query through dataselect1 on cmd1 without connecting or disconnecting, and,
        /// unlike the other _Taransaction methods, catches nothing, so a failure reaches the caller
        /// as an exception.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            DataTable ds = new DataTable();
            ds = dataselect1(query);
            cmd1.Parameters.Clear();
            return ds;
        }
    }
}
