/*
 * Keeps the four columns of one tbl_Arz row in public fields and saves them through the command
 * inherited from DataAccessLayer. Insert, Update and Delete follow one sequence: connect, bind the
 * fields as named parameters, run docommand, clear the parameters and disconnect. Update and
 * Delete find the row by _ID_tbl_Arz. select runs whatever query text it is given and returns
 * dataselect's table.
 */
using System.Data;
using DataLayer;
using System.Data.SqlClient;

namespace ClassLayer.Amaliyat_Paye
{
    public class tbl_Arz_Class : DataAccessLayer
    {
        public int _ID_tbl_Arz;
        public string _Name_Arz;
        public string _Code_Arz;
        public int _Ashar_Arz;
        public string _Gerd_Arz;


        public void Insert()
        {
            connect();
            string query = @"insert into tbl_Arz(Name_Arz,Code_Arz,Ashar_Arz,Gerd_Arz)
                                                 values(@_Name_Arz,@_Code_Arz,@_Ashar_Arz,@_Gerd_Arz)";
            cmd.Parameters.AddWithValue("_Name_Arz", SqlDbType.NVarChar).Value = _Name_Arz;
            cmd.Parameters.AddWithValue("_Code_Arz", SqlDbType.NVarChar).Value = _Code_Arz;
            cmd.Parameters.AddWithValue("_Ashar_Arz", SqlDbType.Int).Value = _Ashar_Arz;
            cmd.Parameters.AddWithValue("_Gerd_Arz", SqlDbType.NVarChar).Value = _Gerd_Arz;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        /// <summary>
        /// Overwrites all four columns, so every field must hold its intended value, not just the
        /// changed one. Load the fields from the row first if only one column should differ.
        /// </summary>
        public void Update()
        {
            connect();
            string query = @"update tbl_Arz set Name_Arz=@_Name_Arz,
                                               Code_Arz=@_Code_Arz,
                                               Ashar_Arz=@_Ashar_Arz,
                                               Gerd_Arz=@_Gerd_Arz
                                               where ID_tbl_Arz=@_ID_tbl_Arz";
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
            cmd.Parameters.AddWithValue("_Name_Arz", SqlDbType.NVarChar).Value = _Name_Arz;
            cmd.Parameters.AddWithValue("_Code_Arz", SqlDbType.NVarChar).Value = _Code_Arz;
            cmd.Parameters.AddWithValue("_Ashar_Arz", SqlDbType.Int).Value = _Ashar_Arz;
            cmd.Parameters.AddWithValue("_Gerd_Arz", SqlDbType.NVarChar).Value = _Gerd_Arz;
            docommand(query);
            cmd.Parameters.Clear();
            disconnect();
        }

        public void Delete()
        {
            
            connect();
            // T-SQL allows FROM to be omitted, so this deletes the rows whose key equals
            // _ID_tbl_Arz, or none if no row matches.
            string query = "delete tbl_Arz  where ID_tbl_Arz=@_ID_tbl_Arz";
            cmd.Parameters.AddWithValue("_ID_tbl_Arz", SqlDbType.Int).Value = _ID_tbl_Arz;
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
