using System.Data;
using DataLayer;

namespace ClassLayer.Settings
{
    /// <summary>
    /// The list of backups taken (tbl_BK), as shown and pruned by the backup list form.
    /// </summary>
    public class tbl_BK_Class : DataAccessLayer
    {
        public long _ID_tbl_BK;

        /// <summary>
        /// Removes the list row only.
        /// </summary>
        public void Delete()
        {
            connect();
            string query = "delete from tbl_BK where ID_tbl_BK=@_ID_tbl_BK";
            cmd.Parameters.AddWithValue("_ID_tbl_BK", SqlDbType.BigInt).Value = _ID_tbl_BK;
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
