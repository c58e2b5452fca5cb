/*
 * Reads and writes rows of tbl_Aglm_SendSms, each linked to a tbl_SendSms row through
 * ID_tbl_SendSms and holding NG and TG text. Callers set the public fields and then call one
 * method. Each write method calls connect(), binds the fields as named parameters on the inherited
 * cmd, runs one statement through docommand, clears the parameters and calls disconnect().
 */
#region Using Directives
using System.Data;
using DataLayer;
#endregion

namespace ClassLayer.SmsEmail
{
    /// <summary>
    /// The public fields are the only inputs, and they keep their values after a call. insert
    /// leaves the row ID out of its statement and reads nothing back, so the caller must set
    /// _ID_tbl_Aglm_SendSms, for example from select, before calling update or delete.
    /// </summary>
    public class tbl_Aglm_SendSms_Class : DataAccessLayer
    {
        /// <summary>
        /// Picks the single row that update and delete act on; insert does not write it.
        /// </summary>
        public long _ID_tbl_Aglm_SendSms;
        /// <summary>
        /// Written by insert and update, and used by delete1 as its only filter.
        /// </summary>
        public long _ID_tbl_SendSms;
        public string _NG;
        public string _TG;

        public void insert()
        {
            connect();
            // The column list omits ID_tbl_Aglm_SendSms, so the database side supplies that
            // column's value.
            string sp_res = "insert into tbl_Aglm_SendSms(ID_tbl_SendSms,NG, \r\n" +
                                                        "TG) \r\n" +
                                                        "values(@_ID_tbl_SendSms,@_NG, \r\n" +
                                                        "@_TG)";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_SendSms", SqlDbType.BigInt).Value = _ID_tbl_Aglm_SendSms;
            cmd.Parameters.AddWithValue("_ID_tbl_SendSms", SqlDbType.BigInt).Value = _ID_tbl_SendSms;
            cmd.Parameters.AddWithValue("_NG", SqlDbType.NVarChar).Value = _NG;
            cmd.Parameters.AddWithValue("_TG", SqlDbType.NVarChar).Value = _TG;

            docommand(sp_res);
            // cmd lives on the object rather than in this method, so clearing stops a later call
            // on the same instance from adding a second parameter with the same name.
            cmd.Parameters.Clear();
            disconnect();
        }

        public void update()
        {
            connect();
            string sp_res = "update tbl_Aglm_SendSms set ID_tbl_SendSms=@_ID_tbl_SendSms,NG=@_NG, \r\n" +
                                                        "TG=@_TG\r\n" +
                                                        "where ID_tbl_Aglm_SendSms=@_ID_tbl_Aglm_SendSms";

            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_SendSms", SqlDbType.BigInt).Value = _ID_tbl_Aglm_SendSms;
            cmd.Parameters.AddWithValue("_ID_tbl_SendSms", SqlDbType.BigInt).Value = _ID_tbl_SendSms;
            cmd.Parameters.AddWithValue("_NG", SqlDbType.NVarChar).Value = _NG;
            cmd.Parameters.AddWithValue("_TG", SqlDbType.NVarChar).Value = _TG;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void delete()
        {
            connect();
            string sp_res = "delete tbl_Aglm_SendSms where ID_tbl_Aglm_SendSms=@_ID_tbl_Aglm_SendSms";
            cmd.Parameters.AddWithValue("_ID_tbl_Aglm_SendSms", SqlDbType.BigInt).Value = _ID_tbl_Aglm_SendSms;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every row whose ID_tbl_SendSms matches, which may be zero, one or many rows,
        /// while delete removes only the row with the matching own ID.
        /// </summary>
        public void delete1()
        {
            connect();
            string sp_res = "delete tbl_Aglm_SendSms where ID_tbl_SendSms=@_ID_tbl_SendSms";
            cmd.Parameters.AddWithValue("_ID_tbl_SendSms", SqlDbType.BigInt).Value = _ID_tbl_SendSms;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The query text runs exactly as given. Clearing afterwards drops any parameters still
        /// attached to the shared cmd.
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
