/*
 * Reads and writes tbl_Aglm_Tkhfif_Dor rows; each row links an ID_tbl_Kala_Khedmat and its
 * Type_Kala_Khedmat to a parent ID_tbl_Tkhfif_Dor and holds Typ_Aglm_Tkhfif_Dor and the number
 * Mgdar_Aglm_Tkhfif_Dor. There are two parallel sets of methods running the same SQL. The first
 * set opens and closes its own connection around the shared cmd. The second set, in the
 * Transaction region, uses cmd1 with docommand1 and dataselect1 and never connects or disconnects,
 * so the caller must have that connection ready and decides when the work ends. The transactional
 * writers report their outcome as a bool instead of letting exceptions escape. Every method clears
 * its command's parameters afterwards so the command can be reused.
 */
using System;
using System.Windows.Forms;
using DataLayer;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Maly_Class
{
    public class tbl_Aglm_Tkhfif_Dor_Class : DataAccessLayer
    {

        /// <summary>
        /// Row key. Update, Delete and their transactional versions address one row by it, and no
        /// insert writes it.
        /// </summary>
        public long _ID_tbl_Aglm_Tkhfif_Dor;
        /// <summary>
        /// Parent key. Inserts store it, and both Delete_By_ID_tbl_Tkhfif_Dor methods remove every
        /// row that shares it.
        /// </summary>
        public long _ID_tbl_Tkhfif_Dor;
        public long _ID_tbl_Kala_Khedmat;
        public string _Type_Kala_Khedmat;
        public string _Typ_Aglm_Tkhfif_Dor;
        /// <summary>
        /// Numeric value written to Mgdar_Aglm_Tkhfif_Dor by both inserts and both updates.
        /// </summary>
        public double _Mgdar_Aglm_Tkhfif_Dor;

        /// <summary>
        /// Adds one row from the current fields inside its own connection, leaving the key column
        /// to the database.
        /// </summary>
        public void Insert()
        {
            #region insert tbl_Aglm_Tkhfif_Dor_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"insert into tbl_Aglm_Tkhfif_Dor(ID_tbl_Tkhfif_Dor,
                                                           ID_tbl_Kala_Khedmat,
                                                           Type_Kala_Khedmat,
                                                           Typ_Aglm_Tkhfif_Dor,
                                                           Mgdar_Aglm_Tkhfif_Dor) 
                                                           values(@_ID_tbl_Tkhfif_Dor,
                                                           @_ID_tbl_Kala_Khedmat,
                                                           @_Type_Kala_Khedmat,
                                                           @_Typ_Aglm_Tkhfif_Dor,
                                                           @_Mgdar_Aglm_Tkhfif_Dor)";

            cmd.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_ID_tbl_Kala_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Kala_Khedmat;
            cmd.Parameters.AddWithValue("_Type_Kala_Khedmat", SqlDbType.NVarChar).Value = _Type_Kala_Khedmat;
            cmd.Parameters.AddWithValue("_Typ_Aglm_Tkhfif_Dor", SqlDbType.NVarChar).Value = _Typ_Aglm_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Mgdar_Aglm_Tkhfif_Dor", SqlDbType.Decimal).Value = _Mgdar_Aglm_Tkhfif_Dor;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Updates the type columns and the value of one row. ID_tbl_Tkhfif_Dor and
        /// ID_tbl_Kala_Khedmat are not in the set list, so this class changes them only by deleting
        /// the row and inserting it again.
        /// </summary>
        public void Update()
        {
            #region update tbl_Aglm_Tkhfif_Dor_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"update tbl_Aglm_Tkhfif_Dor set Type_Kala_Khedmat=@_Type_Kala_Khedmat,
                                                            Typ_Aglm_Tkhfif_Dor=@_Typ_Aglm_Tkhfif_Dor,
                                                            Mgdar_Aglm_Tkhfif_Dor=@_Mgdar_Aglm_Tkhfif_Dor
                                                 where ID_tbl_Aglm_Tkhfif_Dor=@_ID_tbl_Aglm_Tkhfif_Dor";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Type_Kala_Khedmat", SqlDbType.NVarChar).Value = _Type_Kala_Khedmat;
            cmd.Parameters.AddWithValue("_Typ_Aglm_Tkhfif_Dor", SqlDbType.NVarChar).Value = _Typ_Aglm_Tkhfif_Dor;
            cmd.Parameters.AddWithValue("_Mgdar_Aglm_Tkhfif_Dor", SqlDbType.Decimal).Value = _Mgdar_Aglm_Tkhfif_Dor;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Removes every row whose parent is _ID_tbl_Tkhfif_Dor, whatever their own keys, opening
        /// and closing the connection itself.
        /// </summary>
        public void Delete_By_ID_tbl_Tkhfif_Dor()
        {
            #region delete tbl_Aglm_Tkhfif_Dor_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tbl_Aglm_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";

            cmd.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Tkhfif_Dor;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Removes a single row by its own key. _ID_tbl_Tkhfif_Dor is not involved here.
        /// </summary>
        public void Delete()
        {
            #region delete tbl_Aglm_Tkhfif_Dor_Class
            DataLayer.DataAccessLayer.connect();
            string query = @"delete from tbl_Aglm_Tkhfif_Dor where ID_tbl_Aglm_Tkhfif_Dor=@_ID_tbl_Aglm_Tkhfif_Dor";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Tkhfif_Dor;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
            #endregion
        }

        /// <summary>
        /// Runs the caller's SQL text unchanged with the self-connecting path and returns the rows
        /// that dataselect gives back. The connection is closed before returning.
        /// </summary>
        public DataTable select(string query)
        {
            #region select tbl_Aglm_Tkhfif_Dor_Class
            DataTable dt_comman = new DataTable();
            DataLayer.DataAccessLayer.connect();
            dt_comman = (DataTable)base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt_comman;
            #endregion
        }



        #region-----------------------------Transaction

        /// <summary>
        /// Does the same insert as Insert, but on cmd1 through docommand1 and without opening or
        /// closing anything. It returns whatever docommand1 reports, so a caller chaining several
        /// writes can check each result before going on.
        /// </summary>
        public bool Insert_Taransaction()
        {
            #region insert_Taransaction tbl_Aglm_Tkhfif_Dor_Class
            try
            {
                // The SQL text matches Insert exactly, so a column change has to be made in both
                // places.
                string query = @"insert into tbl_Aglm_Tkhfif_Dor(ID_tbl_Tkhfif_Dor,
                                                           ID_tbl_Kala_Khedmat,
                                                           Type_Kala_Khedmat,
                                                           Typ_Aglm_Tkhfif_Dor,
                                                           Mgdar_Aglm_Tkhfif_Dor) 
                                                           values(@_ID_tbl_Tkhfif_Dor,
                                                           @_ID_tbl_Kala_Khedmat,
                                                           @_Type_Kala_Khedmat,
                                                           @_Typ_Aglm_Tkhfif_Dor,
                                                           @_Mgdar_Aglm_Tkhfif_Dor)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Khedmat", SqlDbType.BigInt).Value = _ID_tbl_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Type_Kala_Khedmat", SqlDbType.NVarChar).Value = _Type_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Typ_Aglm_Tkhfif_Dor", SqlDbType.NVarChar).Value = _Typ_Aglm_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Mgdar_Aglm_Tkhfif_Dor", SqlDbType.Decimal).Value = _Mgdar_Aglm_Tkhfif_Dor;
                // The parameters are cleared on both the true and the false outcome, so cmd1 is
                // empty for the next statement the caller runs on it.
                if (base.docommand1(query))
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
                // Any exception becomes a plain false and its message is dropped, so the caller
                // learns only that the insert did not succeed.
                return false;
            }
            #endregion
        }

        /// <summary>
        /// Transactional version of Update, with the same columns and key. It returns docommand1's
        /// result, or false on any exception.
        /// </summary>
        public bool Update_Taransaction()
        {
            #region update_Taransaction tbl_Aglm_Tkhfif_Dor_Class
            try
            {
                // Keep this text aligned with Update when columns change, since both statements
                // are written out separately.
                string query = @"update tbl_Aglm_Tkhfif_Dor set Type_Kala_Khedmat=@_Type_Kala_Khedmat,
                                                            Typ_Aglm_Tkhfif_Dor=@_Typ_Aglm_Tkhfif_Dor,
                                                            Mgdar_Aglm_Tkhfif_Dor=@_Mgdar_Aglm_Tkhfif_Dor
                                                 where ID_tbl_Aglm_Tkhfif_Dor=@_ID_tbl_Aglm_Tkhfif_Dor";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Type_Kala_Khedmat", SqlDbType.NVarChar).Value = _Type_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Typ_Aglm_Tkhfif_Dor", SqlDbType.NVarChar).Value = _Typ_Aglm_Tkhfif_Dor;
                cmd1.Parameters.AddWithValue("_Mgdar_Aglm_Tkhfif_Dor", SqlDbType.Decimal).Value = _Mgdar_Aglm_Tkhfif_Dor;
                if (base.docommand1(query))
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
            #endregion
        }

        /// <summary>
        /// Transactional version of Delete_By_ID_tbl_Tkhfif_Dor. It removes all rows of one parent
        /// on cmd1 and returns docommand1's result, or false when an exception occurs.
        /// </summary>
        public bool Delete_By_ID_tbl_Tkhfif_Dor_Taransaction()
        {
            #region delete_Taransaction tbl_Aglm_Tkhfif_Dor_Class
            try
            {
                string query = @"delete tbl_Aglm_Tkhfif_Dor where ID_tbl_Tkhfif_Dor=@_ID_tbl_Tkhfif_Dor";
                cmd1.Parameters.AddWithValue("_ID_tbl_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Tkhfif_Dor;
                if (base.docommand1(query))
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
            #endregion
        }

        /// <summary>
        /// Transactional version of Delete, which removes one row by _ID_tbl_Aglm_Tkhfif_Dor. It
        /// reports its outcome in the same way as the other transactional writers.
        /// </summary>
        public bool Delete_Taransaction()
        {
            #region delete_Taransaction tbl_Aglm_Tkhfif_Dor_Class
            try
            {
                string query = @"delete from tbl_Aglm_Tkhfif_Dor where ID_tbl_Aglm_Tkhfif_Dor=@_ID_tbl_Aglm_Tkhfif_Dor";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Tkhfif_Dor", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Tkhfif_Dor;
                if (base.docommand1(query))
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
            #endregion
        }

        /// <summary>
        /// Unlike select, it reads through dataselect1 on whatever connection cmd1 already uses,
        /// neither connecting nor disconnecting, and then clears cmd1's parameters.
        /// </summary>
        public DataTable select_Taransaction(string query)
        {
            #region select_Taransaction tbl_Aglm_Tkhfif_Dor_Class
            DataTable dt_comman = new DataTable();
            dt_comman = (DataTable)base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt_comman;
            #endregion
        }
        #endregion
    }
}
