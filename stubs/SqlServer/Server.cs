// Part of the SQL Server stand-in: the databases in the data folder (one SQLite file each).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public class Server
    {
        public readonly Settings Settings;
        readonly object gate = new object();

        public Server(Settings settings)
        {
            Settings = settings;
            SQLitePCL.Batteries_V2.Init();
            foreach (string system in new[] { "master", "msdb", "tempdb", "model" })
                if (FindFile(system) == null) CreateDatabase(system);
        }

        static bool ValidName(string name) => name.Length > 0 && name.Length <= 128 && name.IndexOfAny(Path.GetInvalidFileNameChars()) < 0 && name != "." && name != "..";

        public string FindFile(string name)
        {
            if (!ValidName(name)) return null;
            foreach (string file in Directory.GetFiles(Settings.DataFolder, "*.db"))
                if (string.Equals(Path.GetFileNameWithoutExtension(file), name, StringComparison.OrdinalIgnoreCase)) return file;
            return null;
        }

        public List<string> Databases()
        {
            var names = Directory.GetFiles(Settings.DataFolder, "*.db").Select(Path.GetFileNameWithoutExtension).ToList();
            var order = new[] { "master", "tempdb", "model", "msdb" };
            return names.OrderBy(n => Array.FindIndex(order, o => o.Equals(n, StringComparison.OrdinalIgnoreCase)) is int i && i >= 0 ? i : 10).ThenBy(n => n, StringComparer.OrdinalIgnoreCase).ToList();
        }

        public void CreateDatabase(string name)
        {
            lock (gate)
            {
                if (!ValidName(name)) throw new SqlError("Invalid database name '" + name + "'.", 1801);
                if (FindFile(name) != null) throw new SqlError("Database '" + name + "' already exists. Choose a different database name.", 1801);
                string file = Path.Combine(Settings.DataFolder, name + ".db");
                using var connection = new SqliteConnection(ConnectionString(file));
                connection.Open();
                using var command = connection.CreateCommand();
                command.CommandText = "PRAGMA journal_mode=WAL;" + Catalog.MetaTables;
                command.ExecuteNonQuery();
            }
        }

        public void DropDatabase(string name)
        {
            lock (gate)
            {
                string file = FindFile(name) ?? throw new SqlError("Cannot drop the database '" + name + "', because it does not exist or you do not have permission.", 3701);
                SqliteConnection.ClearAllPools();
                // Any database is dropped here, even master or one that a session still uses,
                // while SQL Server refuses to drop a system database or one that is in use.
                foreach (string f in new[] { file, file + "-wal", file + "-shm" }) if (File.Exists(f)) File.Delete(f);
            }
        }

        public static string ConnectionString(string file) => new SqliteConnectionStringBuilder { DataSource = file, Pooling = false, DefaultTimeout = 10 }.ToString();
    }
}
