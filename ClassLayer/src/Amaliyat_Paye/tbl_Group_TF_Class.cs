/*
 * Stores and edits tbl_Group_TF rows, which hold a key and one name column, through the inherited
 * DataAccessLayer command. Each write connects, binds the fields, runs docommand, clears the
 * parameters and disconnects.
 */
using System.Data;
using DataLayer;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Group_TF_Class : DataAccessLayer
    {
        public int _ID_tbl_Group_TF;
        /// <summary>
        /// Starts as an empty string, so Insert or Update without setting it writes an empty name
        /// rather than passing a null parameter value.
        /// </summary>
        public string _Name_Group = "";


        public void Insert()
        {
            connect();
            string query = "insert into tbl_Group_TF(Name_Group) values(@_Name_Group)";
            cmd.Parameters.AddWithValue("_Name_Group", SqlDbType.NVarChar).Value = _Name_Group;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Update()
        {
            connect();
            // Key and name are bound by parameter name, so the order of the AddWithValue calls
            // does not matter.
            string query = "update tbl_Group_TF set Name_Group=@_Name_Group where ID_tbl_Group_TF=@_ID_tbl_Group_TF";
            cmd.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
            cmd.Parameters.AddWithValue("_Name_Group", SqlDbType.NVarChar).Value = _Name_Group;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            string query = "delete tbl_Group_TF where ID_tbl_Group_TF=@_ID_tbl_Group_TF";
            cmd.Parameters.AddWithValue("_ID_tbl_Group_TF", SqlDbType.Int).Value = _ID_tbl_Group_TF;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
    }
}
