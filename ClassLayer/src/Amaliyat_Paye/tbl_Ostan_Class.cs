/*
 * Inserts, updates and deletes rows of tbl_Ostan, using the public fields as parameter values.
 * Each method opens the connection, executes on cmd, clears its parameters and disconnects. select
 * returns the rows of any given query as a DataTable.
 */
using DataLayer;
using System.Data;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Ostan_Class : DataAccessLayer
    {
        public int _ID_tbl_Ostan;

        public string _Name_Ostan = "";
        public string _Code_Ostan = "";

        #region BLL Method

        /// <summary>
        /// Supplies only the name and code and never sets ID_tbl_Ostan; both strings default to
        /// empty if the caller does not set them.
        /// </summary>
        public void Insert()
        {
            connect();

            string query = "insert into tbl_Ostan(Name_Ostan,Code_Ostan) values(@_Name_Ostan,@_Code_Ostan)";

            cmd.Parameters.AddWithValue("_Name_Ostan", SqlDbType.NVarChar).Value = _Name_Ostan;
            cmd.Parameters.AddWithValue("_Code_Ostan", SqlDbType.NVarChar).Value = _Code_Ostan;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Matches the row by _ID_tbl_Ostan, so that field must be set along with the new name and
        /// code; if no row has that ID, nothing changes.
        /// </summary>
        public void Update()
        {
            connect();

            string query = "update tbl_Ostan set Name_Ostan=@_Name_Ostan,Code_Ostan=@_Code_Ostan where ID_tbl_Ostan=@_ID_tbl_Ostan";

            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
            cmd.Parameters.AddWithValue("_Name_Ostan", SqlDbType.NVarChar).Value = _Name_Ostan;
            cmd.Parameters.AddWithValue("_Code_Ostan", SqlDbType.NVarChar).Value = _Code_Ostan;
            
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            connect();
            // Removes at most the row whose ID equals _ID_tbl_Ostan, which defaults to 0 if it is
            // never set.
            string query = "delete tbl_Ostan where ID_tbl_Ostan=@_ID_tbl_Ostan";

            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;

            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        #endregion

        #region Select Methods

        /// <summary>
        /// Unlike the select in tbl_Log_Class, this one calls connect before dataselect and
        /// disconnects afterward.
        /// </summary>
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();
            connect();
            dt = dataselect(query);
            cmd.Parameters.Clear();
            disconnect();
            return dt;
        }
        #endregion
    }
}
