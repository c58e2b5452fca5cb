using System;
using System.Data.SqlClient;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using DataLayer;

// Windows Forms under Mono is not safe across threads (one X connection): the grid and text-box tests
// must not make controls while another collection shows forms, so all tests run one after another.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace EvlaLix.Tests
{
    /// <summary>Tests that use the database share one stand-in and run one at a time, since DataAccessLayer's connections are static.</summary>
    [Xunit.CollectionDefinition("SqlServer")]
    public class SqlServerCollection : Xunit.ICollectionFixture<SqlServerFixture> { }

    /// <summary>
    /// Starts the SQL Server stand-in (stubs/SqlServer, built with the tests) on a free loopback port
    /// with a fresh data folder, creates databases from schema scripts, and stops it at the end.
    /// It builds nothing: the stand-in's DLL must already be there.
    /// </summary>
    public sealed class SqlServerFixture : IDisposable
    {
        private readonly Process server;
        private readonly string dataFolder;
        public int Port { get; }

        public SqlServerFixture()
        {
            string dll = FindStandIn();
            dataFolder = Path.Combine(Path.GetTempPath(), "evlalix-sql-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dataFolder);
            var start = new ProcessStartInfo("dotnet", "\"" + dll + "\" --port 0 --browser-port 0 --data \"" + dataFolder + "\"")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = false,
                CreateNoWindow = true,
            };
            server = Process.Start(start);
            // The stand-in's first line names the port it listens on.
            string line = server.StandardOutput.ReadLine() ?? "";
            Match port = Regex.Match(line, @"127\.0\.0\.1:(\d+)");
            if (!port.Success) { Dispose(); throw new InvalidOperationException("SQL Server stand-in did not start: " + line); }
            Port = int.Parse(port.Groups[1].Value);
            LinkProgramFolders();
        }

        /// <summary>
        /// The program reads the folders that ship beside it (Database, Report) from
        /// Application.StartupPath, which under the test host is the host's own folder: each is
        /// linked there to the copy in the test binaries.
        /// </summary>
        private static void LinkProgramFolders()
        {
            foreach (string folder in new[] { "Database", "Report" })
            {
                string link = Path.Combine(System.Windows.Forms.Application.StartupPath, folder);
                if (Directory.Exists(link) && !File.GetAttributes(link).HasFlag(FileAttributes.ReparsePoint)) continue;
                Process.Start(new ProcessStartInfo("ln", "-sfn \"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, folder) + "\" \"" + link + "\"")
                    { UseShellExecute = false }).WaitForExit();
            }
        }

        /// <summary>A file or folder of the repository, found upward from the test binaries.</summary>
        public static string RepoFile(string relativePath)
        {
            for (var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory); dir != null; dir = dir.Parent)
            {
                string candidate = Path.Combine(dir.FullName, relativePath);
                if (File.Exists(candidate) || Directory.Exists(candidate)) return candidate;
            }
            throw new FileNotFoundException("not found above the test binaries: " + relativePath);
        }

        private static string FindStandIn()
        {
            string bin = RepoFile(Path.Combine("stubs", "SqlServer", "bin"));
            FileInfo newest = new DirectoryInfo(bin).GetFiles("SqlServer.dll", SearchOption.AllDirectories)
                .OrderByDescending(f => f.LastWriteTimeUtc).FirstOrDefault();
            if (newest == null) throw new FileNotFoundException("build stubs/SqlServer first: no SqlServer.dll under " + bin);
            return newest.FullName;
        }

        public string ConnectionString(string database) =>
            "Data Source=127.0.0.1," + Port + ";Initial Catalog=" + database + ";User ID=sa;Password=stand-in;Connect Timeout=30";

        /// <summary>
        /// Creates the database, runs the schema script in it and then the other scripts of its
        /// folder in name order (as frmDefine_Select_Company does for a new company), each batch by
        /// batch (split on GO, as the program's script runner does), and points
        /// DataAccessLayer.Main_ConnectionString at it.
        /// </summary>
        public string CreateDatabase(string database, string schemaScript)
        {
            using (var master = new SqlConnection(ConnectionString("master")))
            {
                master.Open();
                new SqlCommand("CREATE DATABASE [" + database + "]", master).ExecuteNonQuery();
            }
            string connectionString = ConnectionString(database);
            using (var connection = new SqlConnection(connectionString))
            {
                connection.Open();
                var scripts = new[] { schemaScript }.Concat(Directory.GetFiles(Path.GetDirectoryName(schemaScript), "*.sql")
                    .Where(script => Path.GetFileName(script) != Path.GetFileName(schemaScript)).OrderBy(script => script, StringComparer.OrdinalIgnoreCase));
                foreach (string script in scripts)
                    foreach (string batch in Regex.Split(File.ReadAllText(script), @"^\s*GO\s*$", RegexOptions.Multiline | RegexOptions.IgnoreCase))
                        if (batch.Trim().Length > 0) new SqlCommand(batch, connection).ExecuteNonQuery();
            }
            DataAccessLayer.Main_ConnectionString = connectionString;
            return connectionString;
        }

        public void Dispose()
        {
            SqlConnection.ClearAllPools();
            try { if (server != null && !server.HasExited) { server.Kill(); server.WaitForExit(5000); } } catch (InvalidOperationException) { }
            try { Directory.Delete(dataFolder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }
    }
}
