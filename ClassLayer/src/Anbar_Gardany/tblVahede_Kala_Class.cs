/*
 * Maps rows of tblVahede_Kala to public fields and writes them with parameterized insert, update
 * and delete statements, plus a select that runs SQL text supplied by the caller. Each method
 * opens the shared connection with the static connect and binds its fields onto the inherited cmd.
 * It then runs the statement, clears cmd's parameters and disconnects. The fields must therefore
 * be set before a call, and nothing is kept between calls beyond those fields.
 */
using DataLayer;
using System.Data;


namespace ClassLayer.Anbar_Gardany
{
    public class tblVahede_Kala_Class : DataLayer.DataAccessLayer
    {
        public int _ID_tblVahede_Kala;
        public string _Vahede_Name;
        /// <summary>
        /// Defaults to 0, so Insert and Update write 0 into ID_tbl_Vahede_Kala_Moadyan unless the
        /// caller sets it first.
        /// </summary>
        public int _ID_tblVahede_Kala_Moadyan = 0;
        public void Insert()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"insert into tblVahede_Kala(Vahede_Name,ID_tblVahede_Kala_Moadyan)
                                                 values(@_Vahede_Name,@_ID_tblVahede_Kala_Moadyan)";

            cmd.Parameters.AddWithValue("_Vahede_Name", System.Data.SqlDbType.NVarChar).Value = _Vahede_Name;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala_Moadyan", System.Data.SqlDbType.Int).Value = _ID_tblVahede_Kala_Moadyan;
            base.docommand(query);
            // cmd is inherited and reused, so clearing here lets the next query built on it start
            // with no leftover parameters.
            cmd.Parameters.Clear();
            base.disconnect();
        }
        public void Update()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"update tblVahede_Kala set Vahede_Name=@_Vahede_Name,ID_tblVahede_Kala_Moadyan=@_ID_tblVahede_Kala_Moadyan
                                                 where ID_tblVahede_Kala=@_ID_tblVahede_Kala";
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", System.Data.SqlDbType.Int).Value = _ID_tblVahede_Kala;
            cmd.Parameters.AddWithValue("_Vahede_Name", System.Data.SqlDbType.NVarChar).Value = _Vahede_Name;
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala_Moadyan", System.Data.SqlDbType.Int).Value = _ID_tblVahede_Kala_Moadyan;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        public void Delete()
        {
            DataLayer.DataAccessLayer.connect();
            string query = @"delete tblVahede_Kala where ID_tblVahede_Kala=@_ID_tblVahede_Kala";
            cmd.Parameters.AddWithValue("_ID_tblVahede_Kala", System.Data.SqlDbType.Int).Value = _ID_tblVahede_Kala;
            base.docommand(query);
            cmd.Parameters.Clear();
            base.disconnect();
        }
        /// <summary>
        /// Runs the given SQL text as is, with no parameters bound, so callers must build any
        /// filter into the string.
        /// </summary>
        public System.Data.DataTable select(string query)
        {
            System.Data.DataTable dt = new System.Data.DataTable();
            DataLayer.DataAccessLayer.connect();
            dt = base.dataselect(query);
            cmd.Parameters.Clear();
            base.disconnect();
            return dt;
        }
    }
}
