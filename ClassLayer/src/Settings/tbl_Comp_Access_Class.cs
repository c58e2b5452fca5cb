/*
 * Works on a tbl_Comp table through the inherited Access_ connection and command, not the SQL
 * Server ones. Insert writes only Name_Comp, Update renames the rows matching a Name_EComp, Delete
 * removes a row by ID, and select runs caller SQL into a DataTable. Each command method fills
 * Access_cmd.Parameters, runs the statement and clears the parameters before disconnecting.
 */
using System.Linq;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;
using System.Data.OleDb;

namespace ClassLayer.Settings
{
    public class tbl_Comp_Access_Class : DataAccessLayer
    {
        #region variables

        public int _ID_tbl_Comp = 0;
        public string _Type_Comp = "";
        public string _Date_Comp = "";
        public string _Name_Comp = "";
        public string _Name_EComp = "";

        #endregion variables

        #region procedurs and functions

        public void Insert()
        {
            Access_connect();

            string query = @"insert into tbl_Comp(Name_Comp) 
                                                  values(@_Name_Comp)";

            Access_cmd.Parameters.AddWithValue("_Name_Comp", OleDbType.VarChar).Value = _Name_Comp;

            Access_docommand(query);

            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }
        public void Update()
        {
            Access_connect();

            // Every row whose Name_EComp equals the field is renamed; if no row matches, nothing
            // changes.
            string query = "update tbl_Comp set Name_Comp=@_Name_Comp where Name_EComp=@_Name_EComp";

            // The OleDb provider binds parameters by position, not by name, so Name_Comp has to be
            // added before Name_EComp, following the order of the placeholders in the query.
            Access_cmd.Parameters.AddWithValue("_Name_Comp", OleDbType.VarChar).Value = _Name_Comp;
            Access_cmd.Parameters.AddWithValue("_Name_EComp", OleDbType.VarChar).Value = _Name_EComp;

            Access_docommand(query);

            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }
        public void Delete()
        {
            Access_connect();

            string query = @"delete from tbl_Comp where ID_tbl_Comp=@_ID_tbl_Comp";
            // OleDbType.Numeric is only a first value here; the int field assigned through .Value
            // replaces it.
            Access_cmd.Parameters.AddWithValue("_ID_tbl_Comp", OleDbType.Numeric).Value = _ID_tbl_Comp;

            Access_docommand(query);

            Access_cmd.Parameters.Clear();
            Access_disconnect();
        }
        public DataTable select(string query)
        {
            Access_connect();

            DataTable dt = new DataTable();
            dt = Access_dataselect(query);
            cmd.Parameters.Clear();

            Access_disconnect();

            return dt;
        }

        #endregion procedurs and functions
    }
}
