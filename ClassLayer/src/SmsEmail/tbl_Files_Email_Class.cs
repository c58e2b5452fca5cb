/*
 * Stores files attached to an email record in tbl_Files_Email: a description, an extension, the
 * raw bytes and the owning ID_tbl_Email. Callers fill the public fields and then call one method.
 * That method opens the connection, binds the fields as parameters on the inherited cmd, executes
 * a single statement, clears the parameters and disconnects. select runs a query the caller
 * supplies.
 */
using DataLayer;
using System.Data;

namespace ClassLayer.SmsEmail
{
    public class tbl_Files_Email_Class : DataAccessLayer
    {
        public long _ID_tbl_Files_Email; 
        public string _Desc_Files_Email; 
        public string _Extention_Files_Email; 
        /// <summary>
        /// Holds the whole file content, which insert sends as one binary parameter.
        /// </summary>
        public byte[] _Byte_Files_Email; 
        /// <summary>
        /// Links each file row to its email. delete_BY_ID_tbl_Email uses it as the filter.
        /// </summary>
        public long _ID_tbl_Email;

        public void insert()
        {
            connect();
            string sp_res = "insert into tbl_Files_Email(Desc_Files_Email,Extention_Files_Email,Byte_Files_Email,ID_tbl_Email) \r\n" +
                                                        "values(@_Desc_Files_Email,@_Extention_Files_Email,@_Byte_Files_Email,@_ID_tbl_Email)";

            cmd.Parameters.AddWithValue("_Desc_Files_Email", SqlDbType.NVarChar).Value = _Desc_Files_Email;
            cmd.Parameters.AddWithValue("_Extention_Files_Email", SqlDbType.NVarChar).Value = _Extention_Files_Email;
            cmd.Parameters.AddWithValue("_Byte_Files_Email", SqlDbType.VarBinary).Value = _Byte_Files_Email;
            cmd.Parameters.AddWithValue("_ID_tbl_Email", SqlDbType.BigInt).Value = _ID_tbl_Email;            

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }
        

        /// <summary>
        /// Only the description is rewritten. The extension, bytes and owning email keep the values
        /// they had at insert.
        /// </summary>
        public void update()
        {
            connect();
            string sp_res = "update tbl_Files_Email set Desc_Files_Email=@_Desc_Files_Email\r\n" +
                                                       "where ID_tbl_Files_Email=@_ID_tbl_Files_Email";

            cmd.Parameters.AddWithValue("_Desc_Files_Email", SqlDbType.NVarChar).Value = _Desc_Files_Email;
            cmd.Parameters.AddWithValue("_ID_tbl_Files_Email", SqlDbType.BigInt).Value = _ID_tbl_Files_Email;

            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes every attachment of one email in a single statement; for example, an email with
        /// three files loses all three rows.
        /// </summary>
        public void delete_BY_ID_tbl_Email()
        {
            connect();
            string sp_res = "delete tbl_Files_Email where ID_tbl_Email=@_ID_tbl_Email";
            cmd.Parameters.AddWithValue("_ID_tbl_Email", SqlDbType.BigInt).Value = _ID_tbl_Email;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Removes one attachment, chosen by its own ID, and leaves the email's other files in
        /// place.
        /// </summary>
        public void delete()
        {
            connect();
            string sp_res = "delete tbl_Files_Email where ID_tbl_Files_Email=@_ID_tbl_Files_Email";
            cmd.Parameters.AddWithValue("_ID_tbl_Files_Email", SqlDbType.BigInt).Value = _ID_tbl_Files_Email;
            docommand(sp_res);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// The caller-supplied query runs unchanged, and the result table from dataselect replaces
        /// the empty one created first.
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
