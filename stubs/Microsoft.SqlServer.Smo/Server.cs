// Stand-in for SQL Server Management Objects (Microsoft.SqlServer.Management.Smo.Server): only the
// connection context that the project runs its scripts through.
using Microsoft.SqlServer.Management.Common;

namespace Microsoft.SqlServer.Management.Smo
{
    public class Server
    {
        public Server(ServerConnection serverConnection)
        {
            ConnectionContext = serverConnection;
        }

        public ServerConnection ConnectionContext { get; }
    }
}
