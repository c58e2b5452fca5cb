/*
 * Holds one row of tbl_SharOstan, tied to a tbl_Ostan row through _ID_tbl_Ostan, and writes it
 * through helpers inherited from DataAccessLayer. Each write method connects, binds fields on the
 * shared cmd, runs the statement with docommand, clears the parameters and disconnects. select
 * returns the rows of caller-supplied SQL as a DataTable.
 */
using DataLayer;
using System;
using System.Data;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_SharOstan_Class : DataAccessLayer
    {
        public int _ID_tbl_SharOstan;
        /// <summary>
        /// The two strings start empty rather than null, so their parameters carry a value even
        /// when the caller never sets them.
        /// </summary>
        public string _Name_SharOstan = "";
        public string _Code_Shahrostan = "";
        /// <summary>
        /// Only Insert writes this link; Update does not change which tbl_Ostan row a record
        /// belongs to.
        /// </summary>
        public int _ID_tbl_Ostan;
        public void Insert()
        {
            connect();
            String qry = @"insert into tbl_SharOstan(Name_SharOstan,Code_Shahrostan,ID_tbl_Ostan) 
                                                values(@_Name_SharOstan,@_Code_Shahrostan,@_ID_tbl_Ostan)";
            cmd.Parameters.AddWithValue("_Name_SharOstan", SqlDbType.NVarChar).Value = _Name_SharOstan;
            cmd.Parameters.AddWithValue("_Code_Shahrostan", SqlDbType.NVarChar).Value = _Code_Shahrostan;
            cmd.Parameters.AddWithValue("_ID_tbl_Ostan", SqlDbType.Int).Value = _ID_tbl_Ostan;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Update()
        {
            connect();
            // Changes the name and code of the row matched by _ID_tbl_SharOstan and leaves the
            // link column as inserted.
            String qry = @"update tbl_SharOstan set Name_SharOstan=@_Name_SharOstan,
                                                      Code_Shahrostan=@_Code_Shahrostan
                                                      where ID_tbl_SharOstan=@_ID_tbl_SharOstan";
            cmd.Parameters.AddWithValue("_Name_SharOstan", SqlDbType.NVarChar).Value = _Name_SharOstan;
            cmd.Parameters.AddWithValue("_Code_Shahrostan", SqlDbType.NVarChar).Value = _Code_Shahrostan;
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
            docommand(qry);
            cmd.Parameters.Clear();
            disconnect();
        }
        public void Delete()
        {
            connect();
            // Removes the row matching the key; when none matches, nothing is affected.
            String qry = @"delete tbl_SharOstan where ID_tbl_SharOstan=@_ID_tbl_SharOstan";
            cmd.Parameters.AddWithValue("_ID_tbl_SharOstan", SqlDbType.Int).Value = _ID_tbl_SharOstan;
            docommand(qry);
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
