// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Common.ServerConnection).
// The served SMO packages take only Microsoft.Data.SqlClient connections; the project hands in a
// System.Data.SqlClient one. Holds only what the project calls: a script is run batch by batch,
// split on lines that hold GO alone, over the connection it is handed.
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using System.Text.RegularExpressions;

namespace Microsoft.SqlServer.Management.Common
{
    public class ServerConnection
    {
        private readonly SqlConnection connection;

        public ServerConnection(SqlConnection sqlConnection)
        {
            connection = sqlConnection;
        }

        /// <summary>Runs each GO-separated batch in turn; returns the rows touched by them all.</summary>
        public int ExecuteNonQuery(string sqlCommand)
        {
            if (connection.State != ConnectionState.Open) connection.Open();
            int total = 0;
            foreach (string batch in SplitBatches(sqlCommand))
            {
                using (var cmd = new SqlCommand(batch, connection))
                {
                    cmd.CommandTimeout = 0;
                    int n = cmd.ExecuteNonQuery();
                    if (n > 0) total += n;
                }
            }
            return total;
        }

        private static readonly Regex GoLine = new Regex(@"^\s*GO\s*(--.*)?$", RegexOptions.IgnoreCase);

        private static IEnumerable<string> SplitBatches(string script)
        {
            var batch = new StringBuilder();
            foreach (string line in script.Replace("\r\n", "\n").Split('\n'))
            {
                if (GoLine.IsMatch(line))
                {
                    if (batch.ToString().Trim().Length > 0) yield return batch.ToString();
                    batch.Clear();
                }
                else batch.Append(line).Append('\n');
            }
            if (batch.ToString().Trim().Length > 0) yield return batch.ToString();
        }
    }
}
