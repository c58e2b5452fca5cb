/*
 * Records sent text messages in tbl_SendSms: the message text, date and time strings, the web
 * service row used and the sending user. insert and delete each run one parameterized statement
 * between connect() and disconnect(), and clear cmd's parameters before disconnecting. select runs
 * a query the caller supplies and returns its table.
 */
#region Using Directives
using System.Data;
using DataLayer;
#endregion

namespace ClassLayer.SmsEmail
{
    public class tbl_SendSms_Class : DataAccessLayer
    {
        public long _ID_tbl_SendSms; 
        public int _ID_tbl_WebService; 
        public string _Matn; 
        /// <summary>
        /// _Dt and _Tm are bound as text, so whatever format the caller builds is stored unchanged.
        /// </summary>
        public string _Dt; 
        public string _Tm; 
        public int _ID_tbl_Users;

        public void insert()
        {
            connect();
            // The column list omits ID_tbl_SendSms, so the database side supplies that column's
            // value.
            string sp_res = "insert into tbl_SendSms(ID_tbl_WebService,Matn, \r\n" +
                                                        "Dt,Tm,ID_tbl_Users) \r\n" +
                                                        "values(@_ID_tbl_WebService,@_Matn, \r\n" +
                                                        "@_Dt,@_Tm,@_ID_tbl_Users)";

            cmd.Parameters.AddWithValue("_ID_tbl_WebService", SqlDbType.Int).Value = _ID_tbl_WebService;
            cmd.Parameters.AddWithValue("_Matn", SqlDbType.NVarChar).Value = _Matn;
            cmd.Parameters.AddWithValue("_Dt", SqlDbType.NVarChar).Value = _Dt;
            cmd.Parameters.AddWithValue("_Tm", SqlDbType.NVarChar).Value = _Tm;
            cmd.Parameters.AddWithValue("_ID_tbl_Users", SqlDbType.Int).Value = _ID_tbl_Users;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void delete()
        {
            connect();
            // This statement names only tbl_SendSms. Rows in tbl_Aglm_SendSms that carry the same
            // ID_tbl_SendSms are removed through tbl_Aglm_SendSms_Class.delete1.
            string sp_res = "delete tbl_SendSms where ID_tbl_SendSms=@_ID_tbl_SendSms";
            cmd.Parameters.AddWithValue("_ID_tbl_SendSms", SqlDbType.BigInt).Value = _ID_tbl_SendSms;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The query string runs as given, and clearing afterwards leaves cmd with no parameters
        /// for the next call.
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
