using System.Data;
using DataLayer;

namespace EvlaLix.Settings
{
    /// <summary>
    /// Runs a select on the program's database connection and returns its rows.
    /// </summary>
    public static class Server_Date
    {
        public static DataTable Select_Command(string query)
        {
            return new DataAccessLayer().dataselect(query);
        }
    }
}
