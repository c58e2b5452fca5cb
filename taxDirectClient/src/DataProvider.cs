/*
 * Runs a stored procedure on the configured SQL Server database and returns every result set in a
 * DataSet, mapping an object's public properties to procedure parameters.
 */
using System.Data;
using System.Data.SqlClient;

namespace tax.DirectClient;

internal static class DataProvider
{
    private static string connectionString = "Server=.\\SqlInstance;Database=InvoiceData;User Id=sa;Password=<password>;";

    public static DataSet CallProcedure(string procName, object parameters)
    {
        // Create command
        using var connection = new SqlConnection(connectionString);

        using var command = new SqlCommand(procName, connection);
        command.CommandType = CommandType.StoredProcedure;

        // Each public property becomes a parameter with an @ prefix, so new { id = 5 } sends @id =
        // 5.
        var sqlParameters = parameters.GetType().GetProperties().Select(p => new SqlParameter("@" + p.Name, p.GetValue(parameters))).ToArray();
        command.Parameters.AddRange(sqlParameters);

        var dataSet = new DataSet();
        using var adapter = new SqlDataAdapter(command);
        connection.Open();
        adapter.Fill(dataSet);
        connection.Close();

        return dataSet;
    }

}
