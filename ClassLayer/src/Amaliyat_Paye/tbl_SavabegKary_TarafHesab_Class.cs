/*
 * Holds one row of Tbl_SavabegKary_TarafHesab, which points to a parent row through
 * ID_tbl_TarafHesab, and writes it through helpers inherited from DataAccessLayer. The methods
 * come in two sets. Insert, Update, Delete, delete_ID_tbl_TarafHesab and select each open a
 * connection, bind fields on the shared cmd, run the statement, clear the parameters and
 * disconnect. The _Taransaction variants bind the same fields on cmd1 and run them through
 * docommand1 or dataselect1 without opening or closing anything, so several of them can run on
 * whatever connection state cmd1 already holds. The write variants return the docommand1 result,
 * or false on an exception, instead of throwing.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
    public class Tbl_SavabegKary_TarafHesab_Class : DataAccessLayer
    {
        /// <summary>
        /// Row key, 64-bit. Only Update, Delete and their cmd1 variants use it, as the WHERE
        /// filter; no insert ever writes it.
        /// </summary>
        public Int64 _Id_Tbl_SavabegKary_TarafHesab;
        /// <summary>
        /// The begin and end dates are kept as strings and bound as NVarChar, so no date parsing or
        /// range check happens here.
        /// </summary>
        public string _SavabegKary_Begin_Date_TarafHesab;
        public string _SavabegKary_End_Date_TarafHesab;
        /// <summary>
        /// Stored exactly as given; nothing here derives it from the two dates.
        /// </summary>
        public int _SavabegKary_Totall_Days_TarafHesab;
        public string _SavabegKaryk_Makan_TarafHesab;
        public string _SavabegKary_Semat_TarafHesab;
        /// <summary>
        /// Link to the parent row. Inserts write it and the delete_ID_tbl_TarafHesab methods filter
        /// on it, but neither update statement changes it.
        /// </summary>
        public Int64 _ID_tbl_TarafHesab;
        public void Insert()
        {

            // Unlike the _Taransaction methods below, this method manages its own connection
            // around the statement.
            connect();
            string qry = @"insert into Tbl_SavabegKary_TarafHesab(SavabegKary_Begin_Date_TarafHesab,
                                                                    SavabegKary_End_Date_TarafHesab,
                                                                    SavabegKary_Totall_Days_TarafHesab,
                                                                    SavabegKaryk_Makan_TarafHesab,
                                                                    SavabegKary_Semat_TarafHesab,
                                                                    ID_tbl_TarafHesab)
                                                                    values(@_SavabegKary_Begin_Date_TarafHesab,
                                                                    @_SavabegKary_End_Date_TarafHesab,
                                                                    @_SavabegKary_Totall_Days_TarafHesab,
                                                                    @_SavabegKaryk_Makan_TarafHesab,
                                                                    @_SavabegKary_Semat_TarafHesab,
                                                                    @_ID_tbl_TarafHesab)";
            // Six parameters fill the six placeholders. The names leave out the @, and SqlClient
            // matches them to the placeholders by name.
            cmd.Parameters.AddWithValue("_SavabegKary_Begin_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Begin_Date_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKary_End_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_End_Date_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKary_Totall_Days_TarafHesab", SqlDbType.Int).Value = _SavabegKary_Totall_Days_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKaryk_Makan_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKaryk_Makan_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKary_Semat_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Semat_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(qry);
            // Clearing the shared cmd keeps these parameters from carrying over into the next call
            // on this object.
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();
            // Changes the five descriptive columns of the row matched by
            // _Id_Tbl_SavabegKary_TarafHesab. The parent link stays as inserted, so moving a
            // record to another parent is not done here.
            string qry = @"update Tbl_SavabegKary_TarafHesab set SavabegKary_Begin_Date_TarafHesab=@_SavabegKary_Begin_Date_TarafHesab,
                                                                    SavabegKary_End_Date_TarafHesab=@_SavabegKary_End_Date_TarafHesab,
                                                                    SavabegKary_Totall_Days_TarafHesab=@_SavabegKary_Totall_Days_TarafHesab,
                                                                    SavabegKaryk_Makan_TarafHesab=@_SavabegKaryk_Makan_TarafHesab,
                                                                    SavabegKary_Semat_TarafHesab=@_SavabegKary_Semat_TarafHesab
                                                                    where Id_Tbl_SavabegKary_TarafHesab=@_Id_Tbl_SavabegKary_TarafHesab";
            cmd.Parameters.AddWithValue("_SavabegKary_Begin_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Begin_Date_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKary_End_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_End_Date_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKary_Totall_Days_TarafHesab", SqlDbType.Int).Value = _SavabegKary_Totall_Days_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKaryk_Makan_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKaryk_Makan_TarafHesab;
            cmd.Parameters.AddWithValue("_SavabegKary_Semat_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Semat_TarafHesab;
            cmd.Parameters.AddWithValue("_Id_Tbl_SavabegKary_TarafHesab", SqlDbType.BigInt).Value = _Id_Tbl_SavabegKary_TarafHesab;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();
            // Filters on the row key; the next method filters on the parent link instead.
            string qry = @"delete Tbl_SavabegKary_TarafHesab 
                                    where Id_Tbl_SavabegKary_TarafHesab=@_Id_Tbl_SavabegKary_TarafHesab";
            cmd.Parameters.AddWithValue("_Id_Tbl_SavabegKary_TarafHesab", SqlDbType.BigInt).Value = _Id_Tbl_SavabegKary_TarafHesab;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void delete_ID_tbl_TarafHesab()
        {
            connect();
            // Removes every row that belongs to the parent in _ID_tbl_TarafHesab. For example, a
            // parent with three records loses all three, and a parent with none affects nothing.
            string qry = @"delete Tbl_SavabegKary_TarafHesab  where 
                                                                ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Runs caller-supplied SQL text unchanged, with no bound parameters, and returns the rows
        /// that dataselect yields.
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
        /// Uses cmd1 and docommand1 in place of cmd and docommand, and neither connects nor
        /// disconnects, so cmd1 must already be usable when this is called.
        /// </summary>
        public bool Insert_Taransaction()
        {
            // Any exception, whether from binding or from docommand1, is caught and reported as
            // false, so callers check the return value rather than catching.
            try
            {
                string qry = @"insert into Tbl_SavabegKary_TarafHesab(SavabegKary_Begin_Date_TarafHesab,
                                                                    SavabegKary_End_Date_TarafHesab,
                                                                    SavabegKary_Totall_Days_TarafHesab,
                                                                    SavabegKaryk_Makan_TarafHesab,
                                                                    SavabegKary_Semat_TarafHesab,
                                                                    ID_tbl_TarafHesab)
                                                                    values(@_SavabegKary_Begin_Date_TarafHesab,
                                                                    @_SavabegKary_End_Date_TarafHesab,
                                                                    @_SavabegKary_Totall_Days_TarafHesab,
                                                                    @_SavabegKaryk_Makan_TarafHesab,
                                                                    @_SavabegKary_Semat_TarafHesab,
                                                                    @_ID_tbl_TarafHesab)";
                cmd1.Parameters.AddWithValue("_SavabegKary_Begin_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Begin_Date_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKary_End_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_End_Date_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKary_Totall_Days_TarafHesab", SqlDbType.Int).Value = _SavabegKary_Totall_Days_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKaryk_Makan_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKaryk_Makan_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKary_Semat_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Semat_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                // The result of docommand1 becomes the method's result unchanged.
                bool done = docommand1(qry);
                cmd1.Parameters.Clear();
                return done;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Same statement and parameters as Update, run on cmd1; like Update, it leaves
        /// ID_tbl_TarafHesab untouched.
        /// </summary>
        public bool Update_Taransaction()
        {
            try
            {
                string qry = @"update Tbl_SavabegKary_TarafHesab set SavabegKary_Begin_Date_TarafHesab=@_SavabegKary_Begin_Date_TarafHesab,
                                                                    SavabegKary_End_Date_TarafHesab=@_SavabegKary_End_Date_TarafHesab,
                                                                    SavabegKary_Totall_Days_TarafHesab=@_SavabegKary_Totall_Days_TarafHesab,
                                                                    SavabegKaryk_Makan_TarafHesab=@_SavabegKaryk_Makan_TarafHesab,
                                                                    SavabegKary_Semat_TarafHesab=@_SavabegKary_Semat_TarafHesab
                                                                    where Id_Tbl_SavabegKary_TarafHesab=@_Id_Tbl_SavabegKary_TarafHesab";
                cmd1.Parameters.AddWithValue("_SavabegKary_Begin_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Begin_Date_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKary_End_Date_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_End_Date_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKary_Totall_Days_TarafHesab", SqlDbType.Int).Value = _SavabegKary_Totall_Days_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKaryk_Makan_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKaryk_Makan_TarafHesab;
                cmd1.Parameters.AddWithValue("_SavabegKary_Semat_TarafHesab", SqlDbType.NVarChar).Value = _SavabegKary_Semat_TarafHesab;
                cmd1.Parameters.AddWithValue("_Id_Tbl_SavabegKary_TarafHesab", SqlDbType.BigInt).Value = _Id_Tbl_SavabegKary_TarafHesab;
                bool done = docommand1(qry);
                cmd1.Parameters.Clear();
                return done;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Deletes by row key on cmd1 and returns false if anything throws.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string qry = @"delete Tbl_SavabegKary_TarafHesab 
                                    where Id_Tbl_SavabegKary_TarafHesab=@_Id_Tbl_SavabegKary_TarafHesab";
                cmd1.Parameters.AddWithValue("_Id_Tbl_SavabegKary_TarafHesab", SqlDbType.BigInt).Value = _Id_Tbl_SavabegKary_TarafHesab;
                bool done = docommand1(qry);
                cmd1.Parameters.Clear();
                return done;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Removes all rows of one parent on cmd1, matching delete_ID_tbl_TarafHesab but without
        /// connecting or disconnecting.
        /// </summary>
        public bool delete_ID_tbl_TarafHesab_Taransaction()
        {
            try
            {
                string qry = @"delete Tbl_SavabegKary_TarafHesab  where 
                                                                ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                bool done = docommand1(qry);
                cmd1.Parameters.Clear();
                return done;
            }
            catch (Exception)
            {
                return false;
            }
        }
        /// <summary>
        /// Unlike the other _Taransaction methods, this one has no try block, so an exception from
        /// dataselect1 reaches the caller.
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
