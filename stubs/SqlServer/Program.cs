// Stands in for Microsoft SQL Server (and its SQL Browser): a TDS listener on 127.0.0.1 that keeps
// each database as a SQLite file in a data folder and hands the project's T-SQL, rewritten, to SQLite.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace SqlServer
{
    /// <summary>Settings read from the command line: --port, --data, --instance, --browser-port (0 turns the browser off).</summary>
    public class Settings
    {
        public int Port = 1433;
        public string DataFolder = Path.Combine(AppContext.BaseDirectory, "data");
        public string InstanceName = "CYVIVAN";
        public int BrowserPort = 1434;

        public static Settings Parse(string[] args)
        {
            var settings = new Settings();
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i].ToLowerInvariant())
                {
                    case "--port": settings.Port = int.Parse(args[i + 1]); break;
                    case "--data": settings.DataFolder = Path.GetFullPath(args[i + 1]); break;
                    case "--instance": settings.InstanceName = args[i + 1]; break;
                    case "--browser-port": settings.BrowserPort = int.Parse(args[i + 1]); break;
                    default: throw new ArgumentException("unknown setting " + args[i]);
                }
            }
            return settings;
        }
    }

    public static class Program
    {
        public static int Main(string[] args)
        {
            Settings settings;
            try { settings = Settings.Parse(args); }
            catch (Exception ex)
            {
                Console.Error.WriteLine(ex.Message);
                Console.Error.WriteLine("usage: SqlServer [--port 1433] [--data folder] [--instance CYVIVAN] [--browser-port 1434 (0: off)]");
                return 2;
            }
            Directory.CreateDirectory(settings.DataFolder);
            var server = new Server(settings);
            var listener = new TcpListener(IPAddress.Loopback, settings.Port);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            if (settings.BrowserPort != 0) StartBrowser(settings, port);
            Console.WriteLine("SqlServer stand-in listening on 127.0.0.1:" + port + ", data in " + settings.DataFolder);
            Console.Out.Flush();
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                client.NoDelay = true;
                var thread = new Thread(() => new TdsConnection(server, client).Run());
                thread.IsBackground = true;
                thread.Start();
            }
        }

        /// <summary>Answers the SQL Browser's instance query (SSRP) so that ".\Cyvivan" finds the TCP port.</summary>
        static void StartBrowser(Settings settings, int tcpPort)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, settings.BrowserPort)); }
            catch (SocketException ex)
            {
                Console.Error.WriteLine("SQL Browser not started on UDP " + settings.BrowserPort + ": " + ex.Message);
                return;
            }
            var thread = new Thread(() =>
            {
                while (true)
                {
                    var from = new IPEndPoint(IPAddress.Any, 0);
                    byte[] request;
                    try { request = udp.Receive(ref from); } catch (SocketException) { continue; }
                    // Only request types 2, 3 and 4 get an answer here, while the SQL Server
                    // Browser also answers the request for the dedicated admin connection port.
                    if (request.Length == 0 || (request[0] != 2 && request[0] != 3 && request[0] != 4)) continue;
                    if (request[0] == 4)
                    {
                        string asked = Encoding.ASCII.GetString(request, 1, request.Length - 1).TrimEnd('\0');
                        if (!asked.Equals(settings.InstanceName, StringComparison.OrdinalIgnoreCase)) continue;
                    }
                    // The version sent is always 15.0.2000.5, while the SQL Server Browser reports
                    // the version of the instance itself.
                    string text = "ServerName;" + Environment.MachineName + ";InstanceName;" + settings.InstanceName +
                                  ";IsClustered;No;Version;15.0.2000.5;tcp;" + tcpPort + ";;";
                    byte[] body = Encoding.ASCII.GetBytes(text);
                    byte[] response = new byte[3 + body.Length];
                    response[0] = 5;
                    response[1] = (byte)(body.Length & 0xFF);
                    response[2] = (byte)(body.Length >> 8);
                    Buffer.BlockCopy(body, 0, response, 3, body.Length);
                    udp.Send(response, response.Length, from);
                }
            });
            thread.IsBackground = true;
            thread.Start();
        }
    }
}
