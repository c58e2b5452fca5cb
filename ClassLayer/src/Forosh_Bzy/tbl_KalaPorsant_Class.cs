/*
 * Holds one link row of tbl_KalaPorsant, which ties a _ID_tbl_Kala_Khedmat with its type text to a
 * _ID_tbl_Porsant parent. All writes go through the inherited cmd1 and docommand1. Insert creates
 * the link, Update repoints a link found by _ID_tbl_KalaPorsant, and the deletes remove either
 * that one link or every link of a parent. Each writer returns true only on docommand1 success,
 * returns false on any exception, and clears cmd1's parameters after docommand1 returns. The two
 * select methods differ only in whether they open and close the connection around the read.
 */
using System;
using System.Data;
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace ClassLayer.Forosh_Bzy
{
    public class tbl_KalaPorsant_Class : DataLayer.DataAccessLayer
    {
        /// <summary>
        /// Key used by Update_Taransaction and Delete_Taransaction. Insert does not send it.
        /// </summary>
        public long _ID_tbl_KalaPorsant = 0;
        public long _ID_tbl_Porsant = 0;
        public long _ID_tbl_Kala_Khedmat = 0;
        /// <summary>
        /// Defaults to null, unlike the numeric fields. An ADO.NET parameter whose Value is null is
        /// not sent as SQL NULL, so this field should be set before Insert or Update.
        /// </summary>
        public string _Type_Kala_Khedmat;

        /// <summary>
        /// Writes the parent key, the item key and its type text as one new row on cmd1.
        /// </summary>
        public Boolean Insert_Taransaction()
        {
            try
            {
                String strCmd = @"insert into tbl_KalaPorsant(ID_tbl_Porsant,
                                                           ID_tbl_Kala_Khedmat,
                                                           Type_Kala_Khedmat) 
                                                           values(@_ID_tbl_Porsant,
                                                           @_ID_tbl_Kala_Khedmat,
                                                           @_Type_Kala_Khedmat)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Porsant;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Khedmat", SqlDbType.BigInt).Value = this._ID_tbl_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Type_Kala_Khedmat", SqlDbType.NVarChar).Value = this._Type_Kala_Khedmat;

                if (this.docommand1(strCmd))
                {
                    // Parameters are cleared on both outcomes because cmd1 is reused. If they were
                    // left in place, a later call adding the same names would find them still
                    // there.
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
                // Exceptions are swallowed and reported only as false.
                return false;
            }
        }

        /// <summary>
        /// Changes the item key and type of the row matched by _ID_tbl_KalaPorsant. The SET list
        /// leaves ID_tbl_Porsant untouched, so a link cannot be moved to another parent through
        /// this method.
        /// </summary>
        public Boolean Update_Taransaction()
        {
            try
            {
                String strCmd = @"update tbl_KalaPorsant set ID_tbl_Kala_Khedmat=@_ID_tbl_Kala_Khedmat,
                                                            Type_Kala_Khedmat=@_Type_Kala_Khedmat
                                                 where ID_tbl_KalaPorsant=@_ID_tbl_KalaPorsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_KalaPorsant", SqlDbType.BigInt).Value = this._ID_tbl_KalaPorsant;
                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Porsant;
                cmd1.Parameters.AddWithValue("_ID_tbl_Kala_Khedmat", SqlDbType.BigInt).Value = this._ID_tbl_Kala_Khedmat;
                cmd1.Parameters.AddWithValue("_Type_Kala_Khedmat", SqlDbType.NVarChar).Value = this._Type_Kala_Khedmat;

                if (this.docommand1(strCmd))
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
        /// Deletes all links whose ID_tbl_Porsant matches. For example, with parent 5 owning four
        /// links, all four are removed by a single statement.
        /// </summary>
        public Boolean Delete_By_ID_tbl_Porsant_Taransaction()
        {
            try
            {
                String strCmd = @"delete tbl_KalaPorsant where ID_tbl_Porsant=@_ID_tbl_Porsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_Porsant", SqlDbType.BigInt).Value = this._ID_tbl_Porsant;

                if (this.docommand1(strCmd))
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
        /// Deletes exactly the row whose key equals _ID_tbl_KalaPorsant.
        /// </summary>
        public Boolean Delete_Taransaction()
        {
            try
            {
                String strCmd = @"delete from tbl_KalaPorsant where ID_tbl_KalaPorsant=@_ID_tbl_KalaPorsant";

                cmd1.Parameters.AddWithValue("_ID_tbl_KalaPorsant", SqlDbType.BigInt).Value = this._ID_tbl_KalaPorsant;

                if (this.docommand1(strCmd))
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
        /// Wraps a read on cmd in connect and disconnect, clearing cmd's parameters before
        /// disconnecting. The query text is run exactly as the caller passes it.
        /// </summary>
        public DataTable select(String query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }

        /// <summary>
        /// Reads through dataselect1 on cmd1 and opens or closes nothing, relying on the caller's
        /// cmd1 state.
        /// </summary>
        public DataTable select_Taransaction(String query)
        {
            DataTable dt = new DataTable();
            dt = dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }
}
