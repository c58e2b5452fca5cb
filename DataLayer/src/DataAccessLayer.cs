using System;
using System.IO;
using System.Data;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.Data.OleDb;
using Microsoft.SqlServer.Management.Smo;
using Microsoft.SqlServer.Management.Common;

namespace DataLayer
{
    /// <summary>
    /// Wraps three data paths: a plain SQL Server connection, a second SQL Server connection that
    /// carries one shared transaction, and a password-protected Access database over OLE DB. Every
    /// failure is shown in a message box and swallowed, so callers only see a false result or an
    /// empty table.
    /// </summary>
    public class DataAccessLayer
    {
        ////Item 1------------------------------------------
        // shortcuts For 'cmd'
        public static SqlConnection con1;
        //declaring a sqlcommand object
        public SqlCommand cmd1;
        public SqlDataAdapter da1;
        private DataTable dt1;
        // shortcuts For 'cmd-Stored_Procedure'
        public SqlCommand cmd_Stored_Procedure1;
        /// <summary>
        /// Static, so every instance shares one transaction on the shared con1. It is started
        /// lazily by docommand1 and nothing here commits, rolls back or clears it, so until callers
        /// do, later calls keep joining the same transaction.
        /// </summary>
        public static SqlTransaction objTrans = null;
        ////Item 2------------------------------------------
        // shortcuts For 'cmd'
        public static SqlConnection con;
        //declaring a sqlcommand object
        public SqlCommand cmd;
        // shortcuts For 'cmd-Stored_Procedure'
        public SqlCommand cmd_Stored_Procedure;
        public SqlDataAdapter da;
        private DataTable dt;
        //----------------------------------------------------
        ////Item 3------------------------------------------
        private OleDbConnection Access_con;
        //declaring an OleDbCommand object
        public OleDbCommand Access_cmd;
        private OleDbDataAdapter Access_da;
        private DataTable Access_dt;

        /// <summary>
        /// con and con1 are static, so creating any instance replaces the connections that every
        /// other instance and the static methods use; con1 is kept while objTrans is open on it.
        /// </summary>
        public DataAccessLayer()
        {
            //First Section--------------------------
            if (objTrans == null) con1 = new SqlConnection(Main_ConnectionString);
            cmd1 = new SqlCommand();
            cmd_Stored_Procedure1 = new SqlCommand();
            da1 = new SqlDataAdapter();
            //Second Section--------------------------
            con = new SqlConnection(Main_ConnectionString);
            cmd = new SqlCommand();
            cmd_Stored_Procedure = new SqlCommand();
            da = new SqlDataAdapter();
            //Third Section--------------------------
            Access_cmd = new OleDbCommand();
            Access_da = new OleDbDataAdapter();
        }



        //Item 1-------------------------------------------------------------------------------------------------
        // To connect to Database without transaction
        public static void connect()
        {
            try
            {
                // Closing first lets this be called on an open connection to reapply the
                // connection string; closing an already closed connection does nothing.
                con.Close();
                con.ConnectionString = Main_ConnectionString;
                con.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void disconnect()
        {
            con.Close();
            con.Dispose();
        }

        /// <summary>
        /// Does not open the connection itself, unlike dataselect; if con is closed the command
        /// fails and false is returned.
        /// </summary>
        public bool docommand(string query)
        {
            try
            {
                //we have to specify the table name and the connection object and Command Type
                cmd.Connection = con;
                cmd.CommandText = query;
                //the following line is used to execute the Sqlcommand
                cmd.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }



        public DataTable dataselect(string query)
        {
            dt = new DataTable();
            try
            {
                // A connection that is Broken is not Closed and is not reopened here.
                if (con.State == ConnectionState.Closed) connect();
                //we have to specify the table name and the connection object and Command Type
                cmd.Connection = con;
                da.SelectCommand = cmd;
                cmd.CommandText = query;
                //Fill the Data table by the DataAdapter
                da.Fill(dt);
                return dt;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // On failure the table returned may be empty or partly filled, so callers cannot
                // tell an error from a query with no rows.
                return dt;
            }
        }

        //Item 2---------------------------------------------------------------------------------------
        public DataAccessLayer(int i)
        {
            // Sets up only the transactional section. cmd, da, cmd_Stored_Procedure1, da1 and the
            // Access objects stay null, so dataselect1 or the Access methods on an instance built
            // this way throw NullReferenceException.
            if (objTrans == null) con1 = new SqlConnection(Main_ConnectionString);
            cmd1 = new SqlCommand();

        }
        /// <summary>
        /// Must be set before the first constructor runs, since the connections take it at
        /// construction; connect and connect1 also reapply it on every open.
        /// </summary>
        public static string Main_ConnectionString = "";
        // To connect to Database with transaction
        public static void connect1()
        {
            try
            {
                con1.Close();
                con1.ConnectionString = Main_ConnectionString;
                con1.Open();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public bool docommand1(string query)
        {
            try
            {
                if (con1.State == ConnectionState.Closed) connect1();
                // Only the first command after objTrans is null begins a transaction; later
                // commands reuse it. If con1 was reopened by connect1 while objTrans still points
                // at an old transaction, the command fails and the error is shown.
                if (objTrans == null) objTrans = con1.BeginTransaction();
                //we have to specify the table name and the connection object and Command Type
                cmd1.Transaction = DataAccessLayer.objTrans;
                cmd1.Connection = con1;
                cmd1.CommandText = query;
                //the following line is used to execute the Sqlcommand
                cmd1.ExecuteNonQuery();
                return true;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

        }
        public DataTable dataselect1(string query)
        {
            dt1 = new DataTable();
            try
            {
                if (con1.State == ConnectionState.Closed) connect1();
                //we have to specify the table name and the connection object and Command Type
                cmd1.Transaction = DataAccessLayer.objTrans;
                cmd1.Connection = con1;
                da1.SelectCommand = cmd1;
                cmd1.CommandText = query;
                //Fill the Data table by the DataAdapter
                da1.Fill(dt1);

                return dt1;
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return dt1;
            }
        }




        //New Script............/////
        public bool docommand_RunScript(string PathScript)
        {
            try
            {
                string script = File.ReadAllText(PathScript);
                // SMO's ExecuteNonQuery splits the script on GO separators, which a plain
                // SqlCommand would reject. It uses the shared non-transactional connection, so the
                // script never joins objTrans.
                Server server = new Server(new ServerConnection(con));
                server.ConnectionContext.ExecuteNonQuery(script);
                return true;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
        }





        //Item 3------------------------------------------------------------------
        public void Access_connect()
        {
            try
            {
                if (Access_con == null) Access_con = new OleDbConnection();
                Access_con.Close();
                // |DataDirectory| is expanded by ADO.NET to the application's data directory.
                Access_con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=|DataDirectory|\\Database\\Setting\\Cyvivan-setting.mdb;Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

                Access_con.Open();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void Access_connect1(string str)
        {
            try
            {
                if (Access_con == null) Access_con = new OleDbConnection();
                Access_con.Close();
                // str is inserted into the connection string as is, so a path containing a
                // semicolon breaks the string.
                Access_con.ConnectionString = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + str + ";Jet OLEDB:Database Password=YOUR_DB_PASSWORD";

                Access_con.Open();


            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        public void Access_disconnect()
        {
            Access_con?.Close();
            Access_con?.Dispose();
        }
        /// <summary>
        /// Like the SQL commands, this expects Access_connect or Access_connect1 to have opened
        /// Access_con first.
        /// </summary>
        public void Access_docommand(string query)
        {
            try
            {
                //we have to specify the table name and the connection object and Command Type
                Access_cmd.Connection = Access_con;
                Access_cmd.CommandText = query;
                //the following line is used to execute the OleDbCommand
                Access_cmd.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        public void Access_Update_Command(string query)
        {
            try
            {
                //we have to specify the table name and the connection object and Command Type
                Access_cmd.Connection = Access_con;
                Access_cmd.CommandText = query;
                Access_da.UpdateCommand = Access_cmd;
                // Runs the command at once; setting UpdateCommand does not make a later adapter
                // Update use it for this call.
                Access_da.UpdateCommand.ExecuteNonQuery();

            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        public DataTable Access_dataselect(string query)
        {
            Access_dt = new DataTable();
            try
            {
                //we have to specify the table name and the connection object and Command Type
                Access_cmd.Connection = Access_con;
                Access_da.SelectCommand = Access_cmd;
                Access_cmd.CommandText = query;
                //Fill the Data table by the DataAdapter
                Access_da.Fill(Access_dt);
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message, "خطا", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            return Access_dt;
        }

    }
}
