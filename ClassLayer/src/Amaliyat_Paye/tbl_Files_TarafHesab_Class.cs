/*
 * Stores, edits and removes file attachments (a description, an extension and raw bytes) that
 * belong to a parent row identified by ID_tbl_TarafHesab. A caller fills the public fields and
 * then calls one method, which binds them as named SQL parameters and runs one statement. The
 * plain methods open the connection, run on cmd and disconnect themselves. The _Taransaction
 * methods run on cmd1 through docommand1 and dataselect1 and never connect or disconnect, so the
 * connection and any transaction around them must already be set up on the base class before they
 * are called.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.Amaliyat_Paye
{
    /// <summary>
    /// cmd, cmd1, connect, disconnect and the docommand and dataselect helpers are used without
    /// being declared here, so they come from DataAccessLayer; state on those shared commands
    /// carries from one call to the next.
    /// </summary>
    public class tbl_Files_TarafHesab_Class : DataAccessLayer
    {
        /// <summary>
        /// Key of one attachment row; update and the single-row deletes read it, while insert
        /// neither sets it nor reads it.
        /// </summary>
        public Int64 _ID_tbl_Files_TarafHesab;
        public String _Desc_Files_TarafHesab;
        public String _Extention_Files_TarafHesab;
        public byte[] _Byte_Files_TarafHesab;
        /// <summary>
        /// Parent key: insert stores it with the new row, and the delete_ID_tbl_TarafHesab methods
        /// use it to remove every attachment of that parent.
        /// </summary>
        public Int64 _ID_tbl_TarafHesab;


        /// <summary>
        /// The key column is left out of the insert and no key is read back, so after this call
        /// _ID_tbl_Files_TarafHesab still holds whatever it held before.
        /// </summary>
        public void insert()
        {
            DataAccessLayer.connect();
            String SQlQuery = @"insert into tbl_Files_TarafHesab
                                         (Desc_Files_TarafHesab,Extention_Files_TarafHesab,Byte_Files_TarafHesab,ID_tbl_TarafHesab) 
                                         values(@_Desc_Files_TarafHesab,@_Extention_Files_TarafHesab,@_Byte_Files_TarafHesab,@_ID_tbl_TarafHesab)";
            cmd.Parameters.AddWithValue("_Desc_Files_TarafHesab", SqlDbType.NVarChar).Value = _Desc_Files_TarafHesab;
            cmd.Parameters.AddWithValue("_Extention_Files_TarafHesab", SqlDbType.NVarChar).Value = _Extention_Files_TarafHesab;
            cmd.Parameters.AddWithValue("_Byte_Files_TarafHesab", SqlDbType.VarBinary).Value = _Byte_Files_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(SQlQuery);
            // The command object is reused by the next call, so its parameters are cleared here;
            // otherwise the next statement would add the same parameter names a second time.
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Only the description changes; the extension and bytes stay as stored, and an ID that
        /// matches no row changes nothing and is not reported.
        /// </summary>
        public void update()
        {
            DataAccessLayer.connect();
            string SQlQuery = @"update tbl_Files_TarafHesab set Desc_Files_TarafHesab=@_Desc_Files_TarafHesab
                                                       where ID_tbl_Files_TarafHesab=@_ID_tbl_Files_TarafHesab";
            cmd.Parameters.AddWithValue("_Desc_Files_TarafHesab", SqlDbType.NVarChar).Value = _Desc_Files_TarafHesab;
            cmd.Parameters.AddWithValue("_ID_tbl_Files_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_Files_TarafHesab;
            docommand(SQlQuery);
            cmd.Parameters.Clear();
            disconnect();
        }


        public void Delete()
        {
            DataAccessLayer.connect();
            string SQlQuery = @"delete tbl_Files_TarafHesab  where ID_tbl_Files_TarafHesab=@_ID_tbl_Files_TarafHesab";
            cmd.Parameters.AddWithValue("_ID_tbl_Files_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_Files_TarafHesab;
            docommand(SQlQuery);
            cmd.Parameters.Clear();
            disconnect();
        }
        /// <summary>
        /// Removes all rows for one parent: with _ID_tbl_TarafHesab = 5, every attachment whose
        /// parent is 5 goes, and none if no rows match.
        /// </summary>
        public void delete_ID_tbl_TarafHesab()
        {
            DataAccessLayer.connect();
            string SQlQuery = @"delete tbl_Files_TarafHesab  where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
            cmd.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
            docommand(SQlQuery);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// The query text runs exactly as passed, with no parameters bound here, so the Clear only
        /// throws away anything left on cmd.
        /// </summary>
        public System.Data.DataTable select(string query)
        {
            DataAccessLayer.connect();
            System.Data.DataTable table = new DataTable();
            table = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return table;
        }

        ////////////////Transaction

        public bool insert_Taransaction()
        {
            // Same insert as above but on cmd1 within the caller's open connection; a false return
            // or a caught exception both come back as false, so the caller decides whether to roll
            // back.
            try
            {
                String SQlQuery = @"insert into tbl_Files_TarafHesab
                                         (Desc_Files_TarafHesab,Extention_Files_TarafHesab,Byte_Files_TarafHesab,ID_tbl_TarafHesab) 
                                         values(@_Desc_Files_TarafHesab,@_Extention_Files_TarafHesab,@_Byte_Files_TarafHesab,@_ID_tbl_TarafHesab)";
                cmd1.Parameters.AddWithValue("_Desc_Files_TarafHesab", SqlDbType.NVarChar).Value = _Desc_Files_TarafHesab;
                cmd1.Parameters.AddWithValue("_Extention_Files_TarafHesab", SqlDbType.NVarChar).Value = _Extention_Files_TarafHesab;
                cmd1.Parameters.AddWithValue("_Byte_Files_TarafHesab", SqlDbType.VarBinary).Value = _Byte_Files_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                if (docommand1(SQlQuery))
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
        /// Like update, only the description changes; the outcome of docommand1 is passed back as
        /// true or false.
        /// </summary>
        public bool update_Taransaction()
        {
            try
            {
                string SQlQuery = @"update tbl_Files_TarafHesab set Desc_Files_TarafHesab=@_Desc_Files_TarafHesab
                                                       where ID_tbl_Files_TarafHesab=@_ID_tbl_Files_TarafHesab";
                cmd1.Parameters.AddWithValue("_Desc_Files_TarafHesab", SqlDbType.NVarChar).Value = _Desc_Files_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Files_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_Files_TarafHesab;

                if (docommand1(SQlQuery))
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
        /// Removes one attachment by its own key on cmd1 and reports the outcome as true or false
        /// rather than throwing.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string SQlQuery = @"delete tbl_Files_TarafHesab  where ID_tbl_Files_TarafHesab=@_ID_tbl_Files_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_Files_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_Files_TarafHesab;

                if (docommand1(SQlQuery))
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
        /// Removes every attachment of the parent in _ID_tbl_TarafHesab on cmd1, reporting the
        /// outcome as true or false.
        /// </summary>
        public bool delete_ID_tbl_TarafHesab_Taransaction()
        {
            try
            {
                string SQlQuery = @"delete tbl_Files_TarafHesab  where ID_tbl_TarafHesab=@_ID_tbl_TarafHesab";
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;

                if (docommand1(SQlQuery))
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

        public System.Data.DataTable select_Taransaction(string query)
        {
            System.Data.DataTable table = new DataTable();
            // Unlike the other _Taransaction methods there is no try block, so any exception from
            // dataselect1 reaches the caller instead of turning into a result.
            table = dataselect1(query);
            cmd1.Parameters.Clear();
            return table;
        }

    }
}
