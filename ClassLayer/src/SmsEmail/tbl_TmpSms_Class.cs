/*
 * Stores pairs of title and body text in tbl_TmpSms. insert, update and delete each bind the
 * public fields to the inherited cmd between connect() and disconnect(), and clear the parameters
 * after running. select runs a query the caller supplies.
 */
using DataLayer;
using System.Data;

namespace ClassLayer.SmsEmail
{
    public class tbl_TmpSms_Class : DataAccessLayer
    {
        public long _ID_tbl_TmpSms;
        public string _Title;
        public string _Body;

        public void insert()
        {
            connect();
            // Only Title and Body are listed, so the ID column's value comes from the database
            // side.
            string sp_res = "insert into tbl_TmpSms(Title,Body) \r\n" +
                                                   "values(@_Title,@_Body)";

            cmd.Parameters.AddWithValue("_ID_tbl_TmpSms", SqlDbType.BigInt).Value = _ID_tbl_TmpSms;
            cmd.Parameters.AddWithValue("_Title", SqlDbType.NVarChar).Value = _Title;
            cmd.Parameters.AddWithValue("_Body", SqlDbType.NVarChar).Value = _Body;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void update()
        {
            connect();
            // Both Title and Body are overwritten. To change just one, the caller must first load
            // the current value of the other into its field, for example through select.
            string sp_res = "update tbl_TmpSms set Title=@_Title,Body=@_Body where ID_tbl_TmpSms=@_ID_tbl_TmpSms";

            cmd.Parameters.AddWithValue("_ID_tbl_TmpSms", SqlDbType.BigInt).Value = _ID_tbl_TmpSms;
            cmd.Parameters.AddWithValue("_Title", SqlDbType.NVarChar).Value = _Title;
            cmd.Parameters.AddWithValue("_Body", SqlDbType.NVarChar).Value = _Body;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void delete()
        {
            connect();
            // Removes one row by ID. A row with no matching ID leaves the table unchanged.
            string sp_res = "delete tbl_TmpSms where ID_tbl_TmpSms=@_ID_tbl_TmpSms";
            cmd.Parameters.AddWithValue("_ID_tbl_TmpSms", SqlDbType.BigInt).Value = _ID_tbl_TmpSms;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Runs the caller's query text unchanged and returns the table that dataselect produces.
        /// </summary>
        public DataTable select(string query)
        {
            connect();
            DataTable dt = new DataTable();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
