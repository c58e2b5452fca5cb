/*
 * Keeps web service account rows in tbl_WebService: a name, username, password, number and default
 * flag. tbl_SendSms rows refer to these rows through ID_tbl_WebService. Every write method opens
 * the connection, binds the public fields on the inherited cmd, runs one statement, clears the
 * parameters and disconnects. update rewrites all five data columns, so a partial change needs
 * every field loaded first.
 */
using DataLayer;
using System.Data;

namespace ClassLayer.SmsEmail
{
    public class tbl_WebService_Class : DataAccessLayer
    {
        /// <summary>
        /// Chooses the row for update and delete. insert does not write this column.
        /// </summary>
        public long _ID_tbl_WebService;
        public string _Name_WebService; 
        public string _Username_WebService; 
        /// <summary>
        /// Sent exactly as held in the field; this class applies no encoding to it.
        /// </summary>
        public string _Password_WebService; 
        public string _Number_WebService; 
        /// <summary>
        /// Stored as a bit. Nothing in this class clears the flag on other rows, so several rows
        /// can hold true unless the caller updates them.
        /// </summary>
        public bool _Default_WebService;

        public void insert()
        {
            connect();
            // The ID column is absent, so the database side supplies that column's value.
            string sp_res = "insert into tbl_WebService(Name_WebService,\r\n" +
                                                        "Username_WebService, \r\n" +
                                                        "Password_WebService,\r\n" +
                                                        "Number_WebService,\r\n" +
                                                        "Default_WebService) \r\n" +
                                                        "values(@_Name_WebService,\r\n" +
                                                        "@_Username_WebService, \r\n" +
                                                        "@_Password_WebService,\r\n" +
                                                        "@_Number_WebService,\r\n" +
                                                        "@_Default_WebService)";

            cmd.Parameters.AddWithValue("_ID_tbl_WebService", SqlDbType.BigInt).Value = _ID_tbl_WebService;
            cmd.Parameters.AddWithValue("_Name_WebService", SqlDbType.NVarChar).Value = _Name_WebService;
            cmd.Parameters.AddWithValue("_Username_WebService", SqlDbType.NVarChar).Value = _Username_WebService;
            cmd.Parameters.AddWithValue("_Password_WebService", SqlDbType.NVarChar).Value = _Password_WebService;
            cmd.Parameters.AddWithValue("_Number_WebService", SqlDbType.NVarChar).Value = _Number_WebService;
            cmd.Parameters.AddWithValue("_Default_WebService", SqlDbType.Bit).Value = _Default_WebService;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void update()
        {
            connect();
            // Every data column is assigned from the fields. A field left null or empty on this
            // object overwrites the stored value with that.
            string sp_res = "update tbl_WebService set Name_WebService=@_Name_WebService,\r\n" +
                                                        "Username_WebService=@_Username_WebService, \r\n" +
                                                        "Password_WebService=@_Password_WebService,\r\n" +
                                                        "Number_WebService=@_Number_WebService,\r\n" +
                                                        "Default_WebService=@_Default_WebService\r\n" +
                                                        "where ID_tbl_WebService=@_ID_tbl_WebService";

            cmd.Parameters.AddWithValue("_ID_tbl_WebService", SqlDbType.BigInt).Value = _ID_tbl_WebService;
            cmd.Parameters.AddWithValue("_Name_WebService", SqlDbType.NVarChar).Value = _Name_WebService;
            cmd.Parameters.AddWithValue("_Username_WebService", SqlDbType.NVarChar).Value = _Username_WebService;
            cmd.Parameters.AddWithValue("_Password_WebService", SqlDbType.NVarChar).Value = _Password_WebService;
            cmd.Parameters.AddWithValue("_Number_WebService", SqlDbType.NVarChar).Value = _Number_WebService;
            cmd.Parameters.AddWithValue("_Default_WebService", SqlDbType.Bit).Value = _Default_WebService;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The statement names only tbl_WebService. tbl_SendSms rows that point to this ID through
        /// ID_tbl_WebService are not part of it.
        /// </summary>
        public void delete()
        {
            connect();
            string sp_res = "delete tbl_WebService where ID_tbl_WebService=@_ID_tbl_WebService";
            cmd.Parameters.AddWithValue("_ID_tbl_WebService", SqlDbType.BigInt).Value = _ID_tbl_WebService;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Opens the connection, fills a table from the caller's query, clears any leftover
        /// parameters and disconnects before returning the table.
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
