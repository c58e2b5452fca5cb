/*
 * Stores rows of tbl_Aglm_ToVisit_Branch_Per_Partner_Daily that link ID_tbl_Bzy, ID_tbl_TarafHesab
 * and ID_tbl_Partner_Branch with a visit date, time and description. The insert and the two
 * deletes bind the public fields to the inherited cmd1, execute through docommand1 and report a
 * bool. None of them opens or closes a connection, so the caller must set that up. select uses its
 * own connection on cmd, while select_Taransaction reads through cmd1.
 */
using DataLayer;
using System;
using System.Data;
using System.Data.SqlClient;

namespace ClassLayer.Forosh_Bzy
{
    public class tbl_Aglm_ToVisit_Branch_Per_Partner_Daily_Class : DataLayer.DataAccessLayer
    {

        /// <summary>
        /// Row key used only by Delete_Taransaction; Insert_Taransaction does not set it.
        /// </summary>
        public long _ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily;
        public long _ID_tbl_Bzy;
        public long _ID_tbl_TarafHesab;
        public long _ID_tbl_Partner_Branch;

        /// <summary>
        /// Stored as text. Delete_ID_tbl_Bzy_Taransaction matches it by equality in SQL, so it must
        /// be written in the same format as the stored rows.
        /// </summary>
        public string _Date_Visited;
        public string _Time_Visited;

        public string _Description_Visited;




        //اینسرت کردن
        public bool Insert_Taransaction()
        {
            try
            {

                // All six columns come from the fields, so set each one before calling.
                string query = @"insert into tbl_Aglm_ToVisit_Branch_Per_Partner_Daily(ID_tbl_Bzy,
                                                  ID_tbl_TarafHesab,
                                                  ID_tbl_Partner_Branch,
                                                  Date_Visited,
                                                  Time_Visited,
                                                  Description_Visited)
                                                  values(@_ID_tbl_Bzy,
                                                  @_ID_tbl_TarafHesab,
                                                  @_ID_tbl_Partner_Branch,
                                                  @_Date_Visited,
                                                  @_Time_Visited,
                                                  @_Description_Visited)";

                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_ID_tbl_TarafHesab", System.Data.SqlDbType.BigInt).Value = _ID_tbl_TarafHesab;
                cmd1.Parameters.AddWithValue("_ID_tbl_Partner_Branch", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Partner_Branch;
                cmd1.Parameters.AddWithValue("_Date_Visited", System.Data.SqlDbType.NVarChar).Value = _Date_Visited;
                cmd1.Parameters.AddWithValue("_Time_Visited", System.Data.SqlDbType.NVarChar).Value = _Time_Visited;
                cmd1.Parameters.AddWithValue("_Description_Visited", System.Data.SqlDbType.NVarChar).Value = _Description_Visited;
                // Parameters are cleared on both paths so cmd1 carries none into the next
                // statement.
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                // The exception is swallowed and reported only as false.
                return false;
            }
        }

        //حذف کردن
        public bool Delete_Taransaction()
        {
            try
            {

                // Removes one row by its own key in _ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily.
                string query = @"delete tbl_Aglm_ToVisit_Branch_Per_Partner_Daily where ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily=@_ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily";
                cmd1.Parameters.AddWithValue("_ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Aglm_ToVisit_Branch_Per_Partner_Daily;

                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                return false;
            }
        }


        //حذف کردن
        public bool Delete_ID_tbl_Bzy_Taransaction()
        {
            try
            {

                // Removes every row for _ID_tbl_Bzy on _Date_Visited at once, whatever its partner
                // or branch, so both fields must be set. For example, with ID_tbl_Bzy 12, every
                // row of 12 whose Date_Visited equals _Date_Visited is deleted.
                string query = @"delete tbl_Aglm_ToVisit_Branch_Per_Partner_Daily where ID_tbl_Bzy=@_ID_tbl_Bzy and Date_Visited=@_Date_Visited";
                cmd1.Parameters.AddWithValue("_ID_tbl_Bzy", System.Data.SqlDbType.BigInt).Value = _ID_tbl_Bzy;
                cmd1.Parameters.AddWithValue("_Date_Visited", System.Data.SqlDbType.NVarChar).Value = _Date_Visited;
                if (base.docommand1(query))
                {
                    cmd1.Parameters.Clear();
                    return true;
                }
                cmd1.Parameters.Clear();
                return false;
            }
            catch (Exception ex)
            {

                return false;
            }
        }

        //سلکت
        public System.Data.DataTable select(string query)
        {
            // Opens and closes its own connection around cmd, so it needs no caller setup.
            System.Data.DataTable dt = new System.Data.DataTable();
            DataLayer.DataAccessLayer.connect();
            dt = base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }

        //سلکت تراکنشی
        public System.Data.DataTable select_Taransaction(string query)
        {
            // Reads through cmd1 with no connect or disconnect, within whatever setup the caller
            // made for the writes.
            System.Data.DataTable dt = new System.Data.DataTable();
            dt = base.dataselect1(query);
            cmd1.Parameters.Clear();
            return dt;
        }
    }

   
}
