/*
 * Holds one tbl_Anbar row in public fields and writes or reads it through the inherited
 * data-access helpers. Callers set the fields first, then call a method that binds them as SQL
 * parameters and runs a fixed insert, update or delete statement. The plain methods connect, run
 * on cmd and disconnect on every call. The _Taransaction methods run on cmd1, never connect or
 * disconnect, and report the outcome as a bool. Both paths clear their command's parameters after
 * each run, because cmd and cmd1 belong to the base class and are reused by the next call.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Web.Services;
using DataLayer;


namespace ClassLayer.Factor
{
    public class tbl_Anbar_Class : DataAccessLayer
    {

        /// <summary>
        /// Defaults are 0 and empty strings. Insert never sends _ID_tbl_Anbar; Update and Delete,
        /// and their transaction forms, use it only to pick the target row.
        /// </summary>
        public int _ID_tbl_Anbar = 0;
        public string _Name_Anbar = "";
        public string _Code_Anbar = "";
        public long _ID_tbl_TarafHesab = 0;
        public string _Code_Hesab_Sarfasl_Moein_Anbar = "";



        /// <summary>
        /// Sends the name, code, TarafHesab id and Moein account code as a new row.
        /// </summary>
        public void Insert()
        {
            DataAccessLayer.connect();
            string query = @"insert into tbl_Anbar(Name_Anbar,
                                                   Code_Anbar,
                                                   ID_tbl_TarafHesab, 
                                                   Code_Hesab_Sarfasl_Moein_Anbar)
                                                   values(@_Name_Anbar,
                                                   @_Code_Anbar,
                                                   @_ID_tbl_TarafHesab,
                                                   @_Code_Hesab_Sarfasl_Moein_Anbar)";
            // The names here match the @-placeholders in the query without the @ prefix, and
            // SqlClient pairs them that way.
            cmd.Parameters.AddWithValue("_Name_Anbar", SqlDbType.NVarChar).Value = _Name_Anbar;
            cmd.Parameters.AddWithValue("_Code_Anbar", SqlDbType.NVarChar).Value = _Code_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Anbar", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Anbar;
            base.docommand(query);
            // If these parameters stayed on cmd, the next command would get the same names again
            // alongside its own.
            cmd.Parameters.Clear();
            base.disconnect();
        }


        public void Update()
        {
            DataAccessLayer.connect();
            // Code_Anbar is not in the SET list, so an update keeps the code stored at insert time
            // even if _Code_Anbar has changed.
            string query = @"update tbl_Anbar set Name_Anbar=@_Name_Anbar,
                                                  ID_tbl_TarafHesab=@_ID_tbl_TarafHesab, 
                                                  Code_Hesab_Sarfasl_Moein_Anbar=@_Code_Hesab_Sarfasl_Moein_Anbar 
                                                  where ID_tbl_Anbar=@_ID_tbl_Anbar";
            // Only this id selects the row; when it is still the default 0, the WHERE clause
            // matches a row with id 0 if there is one.
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            cmd.Parameters.AddWithValue("_Name_Anbar", SqlDbType.NVarChar).Value = _Name_Anbar;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            cmd.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Anbar", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Anbar;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }



        public void Delete()
        {
            DataAccessLayer.connect();
            // Deletes by primary id alone; the other fields are ignored.
            string query = "delete tbl_Anbar where ID_tbl_Anbar=@_ID_tbl_Anbar";
            cmd.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }


        /// <summary>
        /// Runs the caller's whole query text as given, opening and closing the connection around
        /// it, and returns the table that dataselect produced.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            DataAccessLayer.connect();
            dt = base.dataselect(query);
            // Clears any parameters a caller placed on cmd before the call, so they apply to this
            // query only.
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }




        /// <summary>
        /// Same statement and parameters as Insert, but run on cmd1 within whatever connection and
        /// transaction the caller has already set up.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Anbar(Name_Anbar,
                                                   Code_Anbar,
                                                   ID_tbl_TarafHesab, 
                                                   Code_Hesab_Sarfasl_Moein_Anbar)
                                                   values(@_Name_Anbar,
                                                   @_Code_Anbar,
                                                   @_ID_tbl_TarafHesab,
                                                   @_Code_Hesab_Sarfasl_Moein_Anbar)";
                cmd1.Parameters.AddWithValue("_Name_Anbar", SqlDbType.NVarChar).Value = _Name_Anbar;
                cmd1.Parameters.AddWithValue("_Code_Anbar", SqlDbType.NVarChar).Value = _Code_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Anbar", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Anbar;
                // The method returns true only when docommand1 reports true.
                bool a = docommand1(query);
                if (a == true)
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
            catch (Exception s)
            {
                // Any exception raised while binding or running is reported as a plain false, with
                // no error passed back to the caller.
                return false;
            }
        }


        public bool Update_Taransaction()
        {
            try
            {
                // Like Update, this leaves Code_Anbar unchanged and matches the row by
                // _ID_tbl_Anbar.
                string query = @"update tbl_Anbar set Name_Anbar=@_Name_Anbar,
                                                  ID_tbl_TarafHesab=@_ID_tbl_TarafHesab, 
                                                  Code_Hesab_Sarfasl_Moein_Anbar=@_Code_Hesab_Sarfasl_Moein_Anbar 
                                                  where ID_tbl_Anbar=@_ID_tbl_Anbar";
                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;
                cmd1.Parameters.AddWithValue("_Name_Anbar", SqlDbType.NVarChar).Value = _Name_Anbar;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_Code_Hesab_Sarfasl_Moein_Anbar", SqlDbType.NVarChar).Value = _Code_Hesab_Sarfasl_Moein_Anbar;
                bool a = docommand1(query);
                if (a == true)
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
            catch (Exception s)
            {
                return false;
            }
        }



        /// <summary>
        /// Deletes by _ID_tbl_Anbar on cmd1, returning docommand1's result, or false if an
        /// exception is thrown.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = "delete tbl_Anbar where ID_tbl_Anbar=@_ID_tbl_Anbar";

                cmd1.Parameters.AddWithValue("_ID_tbl_Anbar", SqlDbType.Int).Value = _ID_tbl_Anbar;

                bool a = docommand1(query);
                if (a == true)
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
            catch (Exception s)
            {
                return false;
            }
        }


        /// <summary>
        /// Reads through dataselect1 on cmd1 without opening or closing a connection, so it can run
        /// inside the caller's open transaction.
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
