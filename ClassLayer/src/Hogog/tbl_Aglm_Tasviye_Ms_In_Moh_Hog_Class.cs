/*
 * Stores and removes rows of tbl_Aglm_Tasviye_Ms_In_Moh_Hog, each holding three linked IDs, and
 * runs SELECT text supplied by the caller against the database. As in tbl_Aglm_Pyk_Class, the
 * plain methods open and close a connection around cmd. The _Taransaction methods use cmd1 without
 * connecting and return a bool, turning exceptions into false. There is no update method, so a
 * stored row can only be deleted by its key and inserted again.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Hogog
{
   public class tbl_Aglm_Tasviye_Ms_In_Moh_Hog_Class:DataAccessLayer
    {
        /// <summary>
        /// Row key, read only by the two delete methods; neither insert sends it.
        /// </summary>
        public Int64 _ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog;
        public Int64 _ID_tbl_Aglm_Ms;
        public Int64 _ID_tbl_Aglm_Moh_Hog;
        public Int64 _ID_tbl_Moh_Hog;


        /// <summary>
        /// Inserts the three ID fields as a new row. This code does not check for an existing row
        /// with the same three IDs before inserting.
        /// </summary>
        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Aglm_Tasviye_Ms_In_Moh_Hog(ID_tbl_Aglm_Ms,
                                                     ID_tbl_Aglm_Moh_Hog,
                                                     ID_tbl_Moh_Hog)
                                                values(@_ID_tbl_Aglm_Ms,
                                                     @_ID_tbl_Aglm_Moh_Hog,
                                                     @_ID_tbl_Moh_Hog)";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ms;
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
            cmd.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Deletes by the row key alone; the three link IDs are not read.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = @"delete tbl_Aglm_Tasviye_Ms_In_Moh_Hog where ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog=@_ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }


        /// <summary>
        /// Runs the given SQL text as-is inside its own connect and disconnect, then clears cmd's
        /// parameters.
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
        /// cmd1 form of Insert: it returns docommand1's result, or false on any exception.
        /// </summary>
        public bool Insert_Taransaction()
        {
            try
            {
                string query = @"insert into tbl_Aglm_Tasviye_Ms_In_Moh_Hog(ID_tbl_Aglm_Ms,
                                                     ID_tbl_Aglm_Moh_Hog,
                                                     ID_tbl_Moh_Hog)
                                                values(@_ID_tbl_Aglm_Ms,
                                                     @_ID_tbl_Aglm_Moh_Hog,
                                                     @_ID_tbl_Moh_Hog)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Ms", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Ms;
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Moh_Hog;
                cmd1.Parameters.AddWithValue("_ID_tbl_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Moh_Hog;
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
        /// cmd1 form of Delete, matching only the row key.
        /// </summary>
        public bool Delete_Taransaction()
        {
            try
            {
                string query = @"delete tbl_Aglm_Tasviye_Ms_In_Moh_Hog where ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog=@_ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog";

                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog", SqlDbType.BigInt).Value = _ID_tbl_Aglm_Tasviye_Ms_In_Moh_Hog;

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
        /// Has no try/catch, so errors from dataselect1 propagate to the caller instead of becoming
        /// a return value.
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
