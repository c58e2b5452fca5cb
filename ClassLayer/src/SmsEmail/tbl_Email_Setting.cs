/*
 * Reads and writes the email settings stored in the row with ID_tbl_Email_Setting 1, through the
 * inherited DataAccessLayer helpers. A caller fills the public fields, then calls update or
 * updatePassword. Each method calls connect, binds values to the shared cmd, runs its statement,
 * clears the parameters and calls disconnect.
 */
using System;
using System.Data;
using DataLayer;

namespace ClassLayer.SmsEmail
{
    public class tbl_Email_Setting : DataAccessLayer
    {
        public string _Email_Address;
        public string _Sender_Name;
        public string _Email_Password;
        public Int32 _Host_Index;
        public string _Email_SMTP;
        public string _Email_Port;     
        /// <summary>
        /// Runs the caller's query text exactly as given, binding no parameters, and returns the
        /// table that dataselect produces.
        /// </summary>
        public DataTable select(string query)
        {
            connect();
            DataTable dt = new DataTable();

            dt = dataselect(query);
            // Clearing here stops bindings from lingering on the shared cmd and reaching the next
            // statement.
            cmd.Parameters.Clear();

            disconnect();
            return dt;
        }
        public void update()
        {
            connect();

            String query = @"update tbl_Email_Setting set 
                                                        Email_Address=@_Email_Address,
                                                        Sender_Name=@_Sender_Name, 
                                                        Email_Password=@_Email_Password,
                                                        Host_Index=@_Host_Index,
                                                        Email_SMTP=@_Email_SMTP,
                                                        Email_Port=@_Email_Port
                                                        where ID_tbl_Email_Setting=1";           

            // Each name matches an @ placeholder in the query, and the value assigned after
            // AddWithValue replaces the one passed to it.
            cmd.Parameters.AddWithValue("_Email_Address", SqlDbType.NVarChar).Value = _Email_Address;
            cmd.Parameters.AddWithValue("_Sender_Name", SqlDbType.NVarChar).Value = _Sender_Name;
            cmd.Parameters.AddWithValue("_Email_Password", SqlDbType.NVarChar).Value = _Email_Password;
            cmd.Parameters.AddWithValue("_Host_Index", SqlDbType.Int).Value = _Host_Index;
            cmd.Parameters.AddWithValue("_Email_SMTP", SqlDbType.NVarChar).Value = _Email_SMTP;
            cmd.Parameters.AddWithValue("_Email_Port", SqlDbType.NVarChar).Value = _Email_Port;
            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
        /// <summary>
        /// Changes only the password of row 1 and leaves the other columns as stored, so only
        /// _Email_Password needs to be set.
        /// </summary>
        public void updatePassword()
        {
            connect();

            String query = @"update tbl_Email_Setting set Email_Password=@_Email_Password
                                                          where ID_tbl_Email_Setting=1";
            cmd.Parameters.AddWithValue("_Email_Password", SqlDbType.NVarChar).Value = _Email_Password;

            docommand(query);
            cmd.Parameters.Clear();

            disconnect();
        }
    }
}
