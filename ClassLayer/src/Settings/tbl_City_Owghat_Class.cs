/*
 * Maps rows of tbl_City_Owghat to public fields. A caller fills the fields and then calls Insert,
 * Update or Update1, and each runs one parameterized SQL Server statement between the inherited
 * connect and disconnect calls on the shared cmd object. select takes finished SQL text from the
 * caller and returns the result rows as a DataTable. Every method clears cmd.Parameters after its
 * statement, so the next call on the same object starts with no leftover parameters.
 */
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using DataLayer;
using ClassLayer;

namespace ClassLayer.Settings
{
    public class tbl_City_Owghat_Class : DataAccessLayer
    {
        #region variables

        /// <summary>
        /// This is the key of the row that Update changes; Insert does not send it.
        /// </summary>
        public int _ID_tbl_City_Owghat = 0;
        public string _City_Name = "";
        public string _Longitude_Tol = "";
        public string _Latitude_Arz = "";
        public int _ID_Select_City = 0;

        #endregion variables

        #region procedurs and functions
        public void Insert()
        {
            connect();

            string query = @"insert into tbl_City_Owghat(City_Name,Longitude_Tol,
                                                  Latitude_Arz,ID_Select_City) 
                                                  values(@_City_Name,@_Longitude_Tol,
                                                  @_Latitude_Arz,@_ID_Select_City)";

            // AddWithValue takes the value as its second argument, so the SqlDbType given here is
            // at once replaced through .Value, and the parameter's type then follows from the
            // field assigned.
            cmd.Parameters.AddWithValue("_City_Name", System.Data.SqlDbType.NVarChar).Value = _City_Name;
            cmd.Parameters.AddWithValue("_Longitude_Tol", System.Data.SqlDbType.NVarChar).Value = _Longitude_Tol;
            cmd.Parameters.AddWithValue("_Latitude_Arz", System.Data.SqlDbType.NVarChar).Value = _Latitude_Arz;
            cmd.Parameters.AddWithValue("_ID_Select_City", System.Data.SqlDbType.Int).Value = _ID_Select_City;

            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();

            string query = @"update tbl_City_Owghat set City_Name=@_City_Name,
                                                  Longitude_Tol=@_Longitude_Tol,
                                                  Latitude_Arz=@_Latitude_Arz,
                                                  ID_Select_City=@_ID_Select_City
                                                  where ID_tbl_City_Owghat=@_ID_tbl_City_Owghat";

            cmd.Parameters.AddWithValue("_ID_tbl_City_Owghat", System.Data.SqlDbType.Int).Value = _ID_tbl_City_Owghat;
            cmd.Parameters.AddWithValue("_City_Name", System.Data.SqlDbType.NVarChar).Value = _City_Name;
            cmd.Parameters.AddWithValue("_Longitude_Tol", System.Data.SqlDbType.NVarChar).Value = _Longitude_Tol;
            cmd.Parameters.AddWithValue("_Latitude_Arz", System.Data.SqlDbType.NVarChar).Value = _Latitude_Arz;
            cmd.Parameters.AddWithValue("_ID_Select_City", System.Data.SqlDbType.Int).Value = _ID_Select_City;

            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update1()
        {
            connect();

            // There is no where clause, so this sets ID_Select_City to the same value on every row
            // of the table, not just on one city.
            string query = @"update tbl_City_Owghat set ID_Select_City=@_ID_Select_City";

            cmd.Parameters.AddWithValue("_ID_Select_City", System.Data.SqlDbType.Int).Value = _ID_Select_City;

            docommand(query);

            cmd.Parameters.Clear();
            disconnect();
        }
        public DataTable select(string query)
        {
            DataTable dt = new DataTable();

            connect();
            dt = dataselect(query);
            // Clearing drops any parameters a caller may have added to the shared cmd for its
            // query, so they don't carry into the next call.
            cmd.Parameters.Clear();
            disconnect();

            return dt;
        }


        #endregion procedurs and functions
    }
}
