// Part of the SQL Server stand-in: one client's session. Runs batches, RPC calls and procedures by
// walking their statements and handing each one, rewritten, to SQLite with the variables bound.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.Json;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    /// <summary>
    /// Runs one client's T-SQL batches and RPC calls against a SQLite connection. Batches are split
    /// on GO lines, parsed and walked statement by statement. Procedures and functions are stored
    /// as source text in __tsql_modules and parsed again whenever that text changes. Results reach
    /// the client through IOutput, and the T-SQL built-ins are tsql_ functions registered on each
    /// connection that read the session's own counters, such as the transaction count and the last
    /// identity.
    /// </summary>
    public interface IOutput
    {
        void Result(ResultSet rs);
        void Count(long rows);
        void Message(string text);
    }

    class Capture : IOutput
    {
        public List<ResultSet> Results = new List<ResultSet>();
        public void Result(ResultSet rs) => Results.Add(rs);
        public void Count(long rows) { }
        public void Message(string text) { }
    }

    class WriterOutput : IOutput
    {
        readonly TdsWriter writer;
        public WriterOutput(TdsWriter writer) { this.writer = writer; }
        public void Result(ResultSet rs) => writer.ResultSet(rs);
        public void Count(long rows) => writer.StatementDone(Math.Max(0, rows), rows >= 0);
        public void Message(string text) => writer.Error(0, text, 0, true);
    }

    public class Variable
    {
        public string Type;
        public object Value;
    }

    public class Frame
    {
        public Dictionary<string, Variable> Vars = new Dictionary<string, Variable>(StringComparer.OrdinalIgnoreCase);
        public Dictionary<string, string> TableVars = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
        public IOutput Output;
        public TdsWriter Writer;
    }

    class ReturnSignal : Exception { public object Value; }
    class BreakSignal : Exception { }
    class ContinueSignal : Exception { }

    class Module
    {
        public string Name, Kind, Definition;
        public List<(string name, string type, List<Tok> defaultValue, bool output)> Parameters = new();
        public List<Stmt> Body;
        public List<Tok> InlineSelect;
        public string ReturnType;
    }

    public partial class Session : IDisposable
    {
        readonly Server server;
        SqliteConnection db;
        public string DatabaseName;
        int tranCount;
        long tranId;
        long lastIdentity, rowCount;
        string errorMessage = ""; long errorNumber;
        readonly Translator translator;
        readonly Dictionary<string, Module> modules = new Dictionary<string, Module>(StringComparer.OrdinalIgnoreCase);
        readonly Dictionary<string, Dictionary<string, string>> tempColumns = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);
        int tableVarCounter;

        readonly string loginDatabase;

        public Session(Server server, string database)
        {
            this.server = server;
            translator = new Translator(IsScalarFunction, InlineTableFunction, IsBitColumn);
            Open(database);
            loginDatabase = DatabaseName;
        }

        /// <summary>sp_reset_connection: back to the login's database, no temp tables, no open transaction (unless kept).</summary>
        public void Reset(bool keepTransaction)
        {
            noCount = false;
            if (keepTransaction && tranCount > 0) return;
            savepoints.Clear();
            if (!DatabaseName.Equals(loginDatabase, StringComparison.OrdinalIgnoreCase)) { tranCount = 0; Open(loginDatabase); return; }
            if (tranCount > 0) { tranCount = 0; Exec("ROLLBACK"); }
            var tables = new List<string>();
            using (var command = db.CreateCommand())
            {
                command.CommandText = "SELECT name FROM temp.sqlite_master WHERE type = 'table'";
                using var reader = command.ExecuteReader();
                while (reader.Read()) tables.Add(reader.GetString(0));
            }
            foreach (string table in tables) Exec("DROP TABLE temp." + Lexer.Quote(table));
            tempColumns.Clear();
        }

        void Open(string database)
        {
            string file = server.FindFile(database) ?? throw new SqlError("Cannot open database \"" + database + "\" requested by the login. The login failed.", 4060);
            SqliteConnection connection = new SqliteConnection(Server.ConnectionString(file));
            connection.Open();
            Register(connection);
            using (var command = connection.CreateCommand())
            {
                command.CommandText = "PRAGMA busy_timeout=10000; PRAGMA synchronous=NORMAL;" + Catalog.MetaTables + Catalog.SystemViews;
                command.ExecuteNonQuery();
            }
            db?.Dispose();
            db = connection;
            DatabaseName = Path.GetFileNameWithoutExtension(file);
            modules.Clear();
            tempColumns.Clear();
        }

        public void Dispose() { db?.Dispose(); }

        // ---------------------------------------------------------------- functions inside SQLite
        void Register(SqliteConnection c)
        {
            c.CreateCollation("NOCASE", (a, b) => string.Compare(a?.TrimEnd(' '), b?.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
            c.CreateFunction("tsql_add", (object a, object b) => Values.Add(a, b), true);
            c.CreateFunction("tsql_convert", (object[] a) => Values.Convert2(Values.Text(a[0]), a[1], a.Length > 2 && a[2] is long s ? s : 0), true);
            c.CreateFunction("tsql_try_convert", (object[] a) => Values.Convert2(Values.Text(a[0]), a[1], a.Length > 2 && a[2] is long s ? s : 0, true), true);
            c.CreateFunction("tsql_len", (object a) => Values.IsNull(a) ? null : (object)(long)Values.Text(a).TrimEnd(' ').Length, true);
            // DATALENGTH here counts two bytes per character for every string and a fixed 8 for
            // any value that is neither a string nor binary. SQL Server instead gives one byte per
            // character for varchar and the type's own size for other values, such as 4 for int.
            c.CreateFunction("tsql_datalength", (object a) => Values.IsNull(a) ? null : (object)(long)(a is byte[] b ? b.Length : a is string s ? s.Length * 2 : 8), true);
            c.CreateFunction("tsql_substring", (object a, object start, object length) =>
            {
                if (Values.IsNull(a) || Values.IsNull(start) || Values.IsNull(length)) return null;
                string s = Values.Text(a);
                long from = Convert.ToInt64(start) - 1, end = from + Convert.ToInt64(length);
                from = Math.Max(0, from); end = Math.Min(s.Length, end);
                return end <= from ? "" : s.Substring((int)from, (int)(end - from));
            }, true);
            c.CreateFunction("tsql_charindex", (object[] a) =>
            {
                if (Values.IsNull(a[0]) || Values.IsNull(a[1])) return null;
                int start = a.Length > 2 && a[2] is long l && l > 1 ? (int)l - 1 : 0;
                string s = Values.Text(a[1]);
                if (start > s.Length) return 0L;
                return (object)(long)(s.IndexOf(Values.Text(a[0]), start, StringComparison.OrdinalIgnoreCase) + 1);
            }, true);
            c.CreateFunction("tsql_left", (object a, object n) => Values.IsNull(a) || Values.IsNull(n) ? null : new string(Values.Text(a).Take((int)Math.Max(0, Convert.ToInt64(n))).ToArray()), true);
            c.CreateFunction("tsql_right", (object a, object n) =>
            {
                if (Values.IsNull(a) || Values.IsNull(n)) return null;
                string s = Values.Text(a); int k = (int)Math.Min(s.Length, Math.Max(0, Convert.ToInt64(n)));
                return s.Substring(s.Length - k);
            }, true);
            c.CreateFunction("tsql_getdate", () => DateTime.Now.ToString(Values.DateFormat, Values.Inv), false);
            c.CreateFunction("tsql_getutcdate", () => DateTime.UtcNow.ToString(Values.DateFormat, Values.Inv), false);
            c.CreateFunction("tsql_year", (object a) => Values.DatePart("year", a), true);
            c.CreateFunction("tsql_month", (object a) => Values.DatePart("month", a), true);
            c.CreateFunction("tsql_day", (object a) => Values.DatePart("day", a), true);
            c.CreateFunction("tsql_dateadd", (object p, object n, object d) => Values.DateAdd(Values.Text(p), n, d), true);
            c.CreateFunction("tsql_datediff", (object p, object a, object b) => Values.DateDiff(Values.Text(p), a, b), true);
            c.CreateFunction("tsql_datepart", (object p, object d) => Values.DatePart(Values.Text(p), d), true);
            // Gives the text of the same value tsql_datepart returns, whereas SQL Server's
            // DATENAME returns names rather than numbers for month and weekday.
            c.CreateFunction("tsql_datename", (object p, object d) => Values.Text(Values.DatePart(Values.Text(p), d)), true);
            c.CreateFunction("tsql_eomonth", (object d) => { if (Values.IsNull(d)) return null; DateTime x = Values.Date(d); return new DateTime(x.Year, x.Month, DateTime.DaysInMonth(x.Year, x.Month)).ToString("yyyy-MM-dd", Values.Inv); }, true);
            c.CreateFunction("tsql_str", (object[] a) =>
            {
                if (Values.IsNull(a[0])) return null;
                int length = a.Length > 1 ? (int)Convert.ToInt64(a[1]) : 10, decimals = a.Length > 2 ? (int)Convert.ToInt64(a[2]) : 0;
                string s = Math.Round(Convert.ToDouble(Values.TryNumber(a[0], out object n) ? n : 0, Values.Inv), decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, Values.Inv);
                return s.Length > length ? new string('*', length) : s.PadLeft(length);
            }, true);
            c.CreateFunction("tsql_format", (object[] a) =>
            {
                if (Values.IsNull(a[0])) return null;
                string format = Values.Text(a[1]);
                if (Values.TryNumber(a[0], out object n)) return Convert.ToDecimal(n, Values.Inv).ToString(format, Values.Inv);
                if (Values.TryDate(a[0], out DateTime d)) return d.ToString(format, Values.Inv);
                return Values.Text(a[0]);
            }, true);
            c.CreateFunction("tsql_round", (object[] a) =>
            {
                if (Values.IsNull(a[0])) return null;
                Values.TryNumber(a[0], out object n);
                int digits = a.Length > 1 ? (int)Convert.ToInt64(a[1]) : 0;
                bool truncate = a.Length > 2 && Convert.ToInt64(a[2]) != 0;
                if (n is long l && digits >= 0) return l;
                decimal d = Convert.ToDecimal(n, Values.Inv);
                decimal factor = (decimal)Math.Pow(10, digits);
                decimal r = truncate ? decimal.Truncate(d * factor) / factor : Math.Round(d * factor, MidpointRounding.AwayFromZero) / factor;
                // Non-integer input always comes back as a double in this stub, whereas SQL
                // Server's ROUND returns the type of its input, such as decimal.
                return (object)(double)r;
            }, true);
            c.CreateFunction("tsql_floor", (object a) => Values.IsNull(a) ? null : a is long ? a : (object)(long)Math.Floor(Convert.ToDouble(Values.TryNumber(a, out object n) ? n : 0, Values.Inv)), true);
            c.CreateFunction("tsql_ceiling", (object a) => Values.IsNull(a) ? null : a is long ? a : (object)(long)Math.Ceiling(Convert.ToDouble(Values.TryNumber(a, out object n) ? n : 0, Values.Inv)), true);
            c.CreateFunction("tsql_power", (object a, object b) => Values.IsNull(a) || Values.IsNull(b) ? null : (object)Math.Pow(Convert.ToDouble(a), Convert.ToDouble(b)), true);
            c.CreateFunction("tsql_sqrt", (object a) => Values.IsNull(a) ? null : (object)Math.Sqrt(Convert.ToDouble(a)), true);
            c.CreateFunction("tsql_log", (object a) => Values.IsNull(a) ? null : (object)Math.Log(Convert.ToDouble(a)), true);
            c.CreateFunction("tsql_exp", (object a) => Values.IsNull(a) ? null : (object)Math.Exp(Convert.ToDouble(a)), true);
            c.CreateFunction("tsql_pi", () => Math.PI, true);
            c.CreateFunction("tsql_sign", (object a) => Values.IsNull(a) ? null : (object)(long)Math.Sign(Convert.ToDouble(a)), true);
            c.CreateFunction("tsql_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
            c.CreateFunction("tsql_space", (object n) => Values.IsNull(n) ? null : new string(' ', (int)Math.Max(0, Convert.ToInt64(n))), true);
            c.CreateFunction("tsql_replicate", (object s, object n) => Values.IsNull(s) || Values.IsNull(n) ? null : string.Concat(Enumerable.Repeat(Values.Text(s), (int)Math.Max(0, Convert.ToInt64(n)))), true);
            c.CreateFunction("tsql_stuff", (object s, object start, object length, object insert) =>
            {
                if (Values.IsNull(s) || Values.IsNull(start) || Values.IsNull(length)) return null;
                string x = Values.Text(s); int from = (int)Convert.ToInt64(start) - 1, len = (int)Convert.ToInt64(length);
                if (from < 0 || from > x.Length) return null;
                len = Math.Min(len, x.Length - from);
                return x.Substring(0, from) + (Values.Text(insert) ?? "") + x.Substring(from + len);
            }, true);
            c.CreateFunction("tsql_reverse", (object s) => Values.IsNull(s) ? null : new string(Values.Text(s).Reverse().ToArray()), true);
            c.CreateFunction("tsql_concat", (object[] a) => string.Concat(a.Select(x => Values.Text(x) ?? "")), true);
            c.CreateFunction("tsql_isnumeric", (object a) => Values.TryNumber(a, out _) ? 1L : 0L, true);
            c.CreateFunction("tsql_isdate", (object a) => a is string && Values.TryDate(a, out _) ? 1L : 0L, true);
            c.CreateFunction("tsql_patindex", (object p, object s) =>
            {
                if (Values.IsNull(p) || Values.IsNull(s)) return null;
                // Regex.Escape makes square brackets literal, so a bracketed character class such
                // as [0-9] is matched as plain text here, unlike SQL Server's PATINDEX, which
                // treats it as a class.
                string pattern = "^" + System.Text.RegularExpressions.Regex.Escape(Values.Text(p)).Replace("%", ".*").Replace("_", ".");
                var m = System.Text.RegularExpressions.Regex.Match(Values.Text(s), pattern.TrimEnd('*').TrimEnd('.').TrimStart('^').Replace("^", ""), System.Text.RegularExpressions.RegexOptions.IgnoreCase);
                return (object)(long)(m.Success ? m.Index + 1 : 0);
            }, true);
            c.CreateFunction("tsql_db_name", (object[] a) => DatabaseName, false);
            c.CreateFunction("tsql_db_id", (object[] a) => { int i = server.Databases().FindIndex(n => n.Equals(a.Length > 0 ? Values.Text(a[0]) : DatabaseName, StringComparison.OrdinalIgnoreCase)); return i < 0 ? null : (object)(long)(i + 1); }, false);
            c.CreateFunction("tsql_user", (object[] a) => "sa", false);
            // Returns the machine name of the process running this stub, whereas SQL Server's
            // HOST_NAME gives the workstation name the client sent at login.
            c.CreateFunction("tsql_host", (object[] a) => Environment.MachineName, false);
            c.CreateFunction("tsql_identity", (object[] a) => lastIdentity == 0 ? null : (object)lastIdentity, false);
            c.CreateFunction("tsql_ident_current", (object a) => Scalar("SELECT seq FROM sqlite_sequence WHERE name = @n", ("@n", Values.Text(a))), false);
            c.CreateFunction("tsql_rowcount", () => rowCount, false);
            c.CreateFunction("tsql_trancount", () => (long)tranCount, false);
            // The fetch status is always -1 here, whereas SQL Server reports 0 after a successful
            // FETCH.
            c.CreateFunction("tsql_fetch_status", () => -1L, false);
            c.CreateFunction("tsql_error_message", () => errorMessage, false);
            c.CreateFunction("tsql_error_number", () => errorNumber, false);
            c.CreateFunction("tsql_databases", () => JsonSerializer.Serialize(server.Databases()), false);
            c.CreateFunction("tsql_object_id", (object[] a) => ObjectId(Values.Text(a[0])), false);
            c.CreateFunction("tsql_nextval", (object a) => NextValue(Values.Text(a)), false);
            c.CreateFunction("tsql_getvar", (object name) => assigning.Vars[Values.Text(name)].Value, false);
            c.CreateFunction("tsql_setvar", (object name, object value) => { Assign(assigning, Values.Text(name), value); return value; }, false);
            c.CreateFunction("tsql_udf", (object[] a) => Values.ToSqlite(CallFunction(Values.Text(a[0]), a.Skip(1).ToArray())), false);
        }

        object Scalar(string sql, params (string, object)[] parameters)
        {
            using var command = db.CreateCommand();
            command.CommandText = sql;
            foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            object r;
            try { r = command.ExecuteScalar(); }
            catch (SqliteException ex) { throw Translate(ex, command); }
            return r is DBNull ? null : r;
        }

        void Exec(string sql, params (string, object)[] parameters)
        {
            using var command = db.CreateCommand();
            command.CommandText = sql;
            foreach (var (name, value) in parameters) command.Parameters.AddWithValue(name, value ?? DBNull.Value);
            try { command.ExecuteNonQuery(); }
            catch (SqliteException ex) { throw Translate(ex, command); }
        }

        static string LastPart(string name)
        {
            name = name.Trim();
            var tokens = Lexer.Tokenize(name);
            Tok last = tokens.LastOrDefault(t => t.IsName);
            return last?.Text ?? name;
        }

        object ObjectId(string name)
        {
            if (name == null) return null;
            string bare = LastPart(name);
            object id = bare.StartsWith("#")
                ? Scalar("SELECT rowid FROM temp.sqlite_master WHERE name = @n COLLATE NOCASE", ("@n", bare))
                : Scalar("SELECT object_id FROM \"sys.objects\" WHERE name = @n COLLATE NOCASE", ("@n", bare));
            return id;
        }

        object NextValue(string name)
        {
            string bare = LastPart(name);
            object current = Scalar("SELECT next_value FROM __tsql_sequences WHERE name = @n", ("@n", bare));
            if (current == null) throw new SqlError("Invalid object name '" + name + "'.", 208);
            Exec("UPDATE __tsql_sequences SET next_value = next_value + increment WHERE name = @n", ("@n", bare));
            return current;
        }

        // ---------------------------------------------------------------- transactions
        byte[] TranDescriptor() => BitConverter.GetBytes(tranId);

        public void BeginTransaction(TdsWriter writer)
        {
            if (tranCount == 0)
            {
                Exec("BEGIN IMMEDIATE");
                tranId++;
                writer?.EnvChangeBytes(8, TranDescriptor(), new byte[0]);
            }
            tranCount++;
        }

        public void CommitTransaction(TdsWriter writer)
        {
            if (tranCount == 0) throw new SqlError("The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3902);
            tranCount--;
            if (tranCount == 0)
            {
                Exec("COMMIT");
                writer?.EnvChangeBytes(9, new byte[0], TranDescriptor());
            }
        }

        public void RollbackTransaction(TdsWriter writer)
        {
            if (tranCount == 0) throw new SqlError("The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.", 3903);
            tranCount = 0;
            Exec("ROLLBACK");
            writer?.EnvChangeBytes(10, new byte[0], TranDescriptor());
        }

        // ---------------------------------------------------------------- entry points
        bool noCount;

        public void ExecuteBatch(string sql, TdsWriter writer)
        {
            writer.NoCount = noCount;
            foreach (string batch in SplitGo(sql))
            {
                var frame = new Frame { Output = new WriterOutput(writer), Writer = writer };
                RunBatch(batch, frame);
            }
        }

        static IEnumerable<string> SplitGo(string sql)
        {
            var current = new StringBuilder();
            foreach (string line in sql.Replace("\r\n", "\n").Split('\n'))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase))
                {
                    if (current.ToString().Trim().Length > 0) yield return current.ToString();
                    current.Clear();
                }
                else current.Append(line).Append('\n');
            }
            if (current.ToString().Trim().Length > 0) yield return current.ToString();
        }

        void RunBatch(string sql, Frame frame)
        {
            List<Tok> tokens = Lexer.Tokenize(sql);
            if (tokens.Count == 0) return;
            int k = 0;
            while (k < tokens.Count && tokens[k].Kind == TokKind.Semi) k++;
            if (k < tokens.Count && IsModuleDefinition(tokens, k)) { DefineModule(tokens.Skip(k).ToList(), sql); frame.Output.Count(-1); return; }
            try { RunList(Parser.Parse(tokens), frame); }
            catch (ReturnSignal) { }
        }

        public void ExecuteRpc(RpcRequest request, TdsWriter writer)
        {
            writer.NoCount = noCount;
            var frame = new Frame { Output = new WriterOutput(writer), Writer = writer };
            string name = request.ProcName == null ? null : LastPart(request.ProcName);
            if (request.ProcId == 10 || (name != null && name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase)))
            {
                // @stmt, then @params (unnamed or named so) when there is one, then the values by name
                string statement = Values.Text(request.Parameters[0].Value) ?? "";
                bool hasDeclarations = request.Parameters.Count > 1 && (request.Parameters[1].Name.Length <= 1 || request.Parameters[1].Name.Equals("@params", StringComparison.OrdinalIgnoreCase));
                string declarations = hasDeclarations ? Values.Text(request.Parameters[1].Value) ?? "" : "";
                var args = request.Parameters.Skip(hasDeclarations ? 2 : 1).Select(p => (p.Name, Values.ToSqlite(p.Value), p.Output)).ToList();
                writer.ProcDepth++;
                Dictionary<string, object> outputs;
                try { outputs = ExecuteSql(statement, declarations, args, frame); }
                finally { writer.ProcDepth--; }
                int ordinal = 0;
                foreach (RpcParameter p in request.Parameters)
                {
                    if (p.Output && outputs.TryGetValue(p.Name, out object v)) writer.ReturnValue(ordinal, p.Name, ClientValue(p.Type, v));
                    ordinal++;
                }
                writer.Done(0, 0, 0xFE);
                return;
            }
            writer.ProcDepth++;
            int status;
            Dictionary<string, object> procOutputs;
            try
            {
                status = CallProcedure(name, request.Parameters.Select(p => (p.Name == "" ? null : p.Name, Values.ToSqlite(p.Value), p.Output)).ToList(), frame, out procOutputs);
            }
            finally { writer.ProcDepth--; }
            writer.ReturnStatus(status);
            int index = 0;
            foreach (RpcParameter p in request.Parameters)
            {
                if (p.Output && procOutputs.TryGetValue(p.Name, out object v)) writer.ReturnValue(index, p.Name, ClientValue(p.Type, v));
                index++;
            }
            writer.Done(0, 0, 0xFE);
        }

        static object ClientValue(SqlType type, object v)
        {
            if (Values.IsNull(v)) return null;
            ColumnInfo column = new ColumnInfo("", type);
            object value = Values.ToClient(column, v);
            switch (type)
            {
                case SqlType.Int: case SqlType.SmallInt: case SqlType.TinyInt: return (int)(long)value;
                case SqlType.BigInt: return (long)value;
                default: return value;
            }
        }

        /// <summary>sp_executesql: runs the statement with the declared parameters; returns the OUTPUT values.</summary>
        Dictionary<string, object> ExecuteSql(string statement, string declarations, List<(string name, object value, bool output)> args, Frame outer)
        {
            var frame = new Frame { Output = outer.Output, Writer = outer.Writer };
            var declared = ParseParameterList(Lexer.Tokenize(declarations));
            foreach (var p in declared)
                frame.Vars[p.name] = new Variable { Type = p.type, Value = p.defaultValue.Count > 0 ? Evaluate(p.defaultValue, frame) : null };
            for (int i = 0; i < args.Count; i++)
            {
                string name = args[i].name;
                if (string.IsNullOrEmpty(name)) { if (i < declared.Count) name = declared[i].name; else continue; }
                if (!name.StartsWith("@")) name = "@" + name;
                if (frame.Vars.TryGetValue(name, out Variable v)) v.Value = Coerce(v.Type, args[i].value);
                else frame.Vars[name] = new Variable { Type = null, Value = args[i].value };
            }
            RunBatch(statement, frame);
            return frame.Vars.ToDictionary(kv => kv.Key, kv => kv.Value.Value, StringComparer.OrdinalIgnoreCase);
        }

        static List<(string name, string type, List<Tok> defaultValue, bool output)> ParseParameterList(List<Tok> tokens)
        {
            var list = new List<(string, string, List<Tok>, bool)>();
            if (tokens.Count == 0) return list;
            foreach (List<Tok> part in Lexer.SplitCommas(tokens))
            {
                if (part.Count == 0 || part[0].Kind != TokKind.Variable) continue;
                int i = 1;
                if (i < part.Count && part[i].Is("AS")) i++;
                int typeStart = i;
                i++;
                if (i < part.Count && part[i].Kind == TokKind.LParen) i = Lexer.Close(part, i) + 1;
                string type = Lexer.EmitTSql(part.GetRange(typeStart, Math.Min(i, part.Count) - typeStart)).Replace(" ", "");
                var def = new List<Tok>();
                bool output = false;
                for (; i < part.Count; i++)
                {
                    if (part[i].IsAny("OUTPUT", "OUT")) output = true;
                    else if (part[i].IsAny("READONLY", "VARYING")) { }
                    else if (part[i].IsOp("=")) { }
                    else def.Add(part[i]);
                }
                list.Add((part[0].Text, type, def, output));
            }
            return list;
        }

        static object Coerce(string type, object value)
        {
            if (type == null || Values.IsNull(value)) return Values.IsNull(value) ? null : value;
            if (type.StartsWith("table", StringComparison.OrdinalIgnoreCase)) return value;
            return Values.Convert2(type.Contains('(') || !Catalog.IsTextType(type) ? type : type + "(max)", value);
        }

        // ---------------------------------------------------------------- modules (procedures, functions, views)
        static bool IsModuleDefinition(List<Tok> t, int k)
        {
            if (!t[k].IsAny("CREATE", "ALTER")) return false;
            int i = k + 1;
            if (i + 1 < t.Count && t[i].Is("OR") && t[i + 1].Is("ALTER")) i += 2;
            return i < t.Count && t[i].IsAny("PROC", "PROCEDURE", "FUNCTION", "VIEW", "TRIGGER");
        }

        void DefineModule(List<Tok> t, string text)
        {
            int i = 1;
            if (t[i].Is("OR")) i += 2;
            string kind = t[i].Text.ToUpperInvariant();
            i++;
            if (t[i].IsName && i + 1 < t.Count && t[i + 1].Kind == TokKind.Dot) i += 2;
            string name = t[i].Text;
            if (kind == "VIEW")
            {
                int asAt = t.FindIndex(i, x => x.Is("AS"));
                List<Tok> columns = t.GetRange(i + 1, asAt - i - 1);
                List<Tok> select = translator.Rewrite(t.Skip(asAt + 1).Where(x => x.Kind != TokKind.Semi).ToList());
                Exec("DROP VIEW IF EXISTS " + Lexer.Quote(name));
                Exec("CREATE VIEW " + Lexer.Quote(name) + " " + Lexer.Emit(columns) + " AS " + Lexer.Emit(select));
                return;
            }
            if (kind == "TRIGGER") throw new SqlError("CREATE TRIGGER is not supported by the SQL Server stand-in.", 50000);
            string moduleKind = kind == "FUNCTION" ? "FN" : "P";
            if (kind == "FUNCTION")
            {
                int returns = t.FindIndex(i, x => x.Is("RETURNS"));
                if (returns >= 0 && returns + 1 < t.Count && t[returns + 1].Is("TABLE")) moduleKind = "IF";
                if (returns >= 0 && returns + 1 < t.Count && t[returns + 1].Kind == TokKind.Variable) moduleKind = "TF";
            }
            Exec("INSERT OR REPLACE INTO __tsql_modules(name, kind, definition) VALUES(@n, @k, @d)", ("@n", name), ("@k", moduleKind), ("@d", text));
            modules.Remove(name);
        }

        Module LoadModule(string name)
        {
            using var command = db.CreateCommand();
            command.CommandText = "SELECT name, kind, definition FROM __tsql_modules WHERE name = @n";
            command.Parameters.AddWithValue("@n", name);
            using var reader = command.ExecuteReader();
            if (!reader.Read()) { modules.Remove(name); return null; }
            string definition = reader.GetString(2);
            if (modules.TryGetValue(name, out Module cached) && cached.Definition == definition) return cached;
            var module = new Module { Name = reader.GetString(0), Kind = reader.GetString(1), Definition = definition };
            List<Tok> t = Lexer.Tokenize(definition);
            int i = 0;
            while (t[i].Kind == TokKind.Semi) i++;
            i++;
            if (t[i].Is("OR")) i += 2;
            i++;
            if (t[i].IsName && i + 1 < t.Count && t[i + 1].Kind == TokKind.Dot) i += 2;
            i++;
            if (i < t.Count && t[i].Kind == TokKind.Semi) i += 2;
            int bodyAt;
            if (module.Kind == "P")
            {
                int asAt = i;
                int depth = 0;
                for (; asAt < t.Count; asAt++)
                {
                    if (t[asAt].Kind == TokKind.LParen) depth++;
                    else if (t[asAt].Kind == TokKind.RParen) depth--;
                    else if (depth == 0 && t[asAt].Is("AS")) break;
                }
                List<Tok> header = t.GetRange(i, asAt - i);
                if (header.Count > 0 && header[0].Kind == TokKind.LParen) header = header.GetRange(1, Lexer.Close(header, 0) - 1);
                int with = header.FindIndex(x => x.Is("WITH"));
                if (with >= 0) header = header.Take(with).ToList();
                module.Parameters = ParseParameterList(header);
                bodyAt = asAt + 1;
            }
            else
            {
                int close = Lexer.Close(t, i);
                module.Parameters = ParseParameterList(t.GetRange(i + 1, close - i - 1));
                int returns = close + 1;
                int asAt = t.FindIndex(returns, x => x.Is("AS"));
                if (module.Kind == "FN") module.ReturnType = Lexer.EmitTSql(t.GetRange(returns + 1, (asAt < 0 ? t.Count : asAt) - returns - 1).TakeWhile(x => !x.Is("WITH"))).Replace(" ", "");
                if (asAt < 0) asAt = returns + 1;
                bodyAt = asAt + 1;
                if (module.Kind == "IF")
                {
                    List<Tok> rest = t.Skip(bodyAt).Where(x => x.Kind != TokKind.Semi).ToList();
                    if (rest.Count > 0 && rest[0].Is("RETURN")) rest.RemoveAt(0);
                    if (rest.Count > 0 && rest[0].Kind == TokKind.LParen && Lexer.Close(rest, 0) == rest.Count - 1) rest = rest.GetRange(1, rest.Count - 2);
                    module.InlineSelect = rest;
                }
            }
            if (module.InlineSelect == null) module.Body = Parser.Parse(t.Skip(bodyAt).ToList());
            modules[name] = module;
            return module;
        }

        bool IsBitColumn(string name)
        {
            if (tempColumns.Values.Any(columns => columns.TryGetValue(name, out string type) && type.Equals("bit", StringComparison.OrdinalIgnoreCase))) return true;
            return Scalar("SELECT 1 FROM __tsql_columns WHERE column_name = @c AND type_name = 'bit' COLLATE NOCASE LIMIT 1", ("@c", name)) != null;
        }

        bool IsScalarFunction(string name)
        {
            Module m = LoadModule(name);
            return m != null && m.Kind == "FN";
        }

        (List<string>, List<Tok>) InlineTableFunction(string name)
        {
            Module m = LoadModule(name);
            if (m == null || m.Kind != "IF") return (null, null);
            return (m.Parameters.Select(p => p.name).ToList(), m.InlineSelect);
        }

        object CallFunction(string name, object[] args)
        {
            Module m = LoadModule(name) ?? throw new SqlError("Cannot find either column \"dbo\" or the user-defined function \"dbo." + name + "\".", 4121);
            var frame = new Frame { Output = new Capture() };
            for (int i = 0; i < m.Parameters.Count; i++)
            {
                var p = m.Parameters[i];
                object value = i < args.Length ? args[i] : p.defaultValue.Count > 0 ? Evaluate(p.defaultValue, frame) : null;
                frame.Vars[p.name] = new Variable { Type = p.type, Value = Coerce(p.type, value) };
            }
            try { RunList(m.Body, frame); }
            catch (ReturnSignal r) { return Coerce(m.ReturnType, r.Value); }
            return null;
        }

        /// <summary>
        /// Calls to these agent procedures only check and record job names in __tsql_jobs and log
        /// each call in __tsql_agent. Unlike SQL Server Agent, sp_start_job runs nothing and no
        /// schedule ever fires.
        /// </summary>
        static readonly string[] AgentProcedures = { "sp_add_job", "sp_add_jobstep", "sp_add_jobschedule", "sp_update_schedule", "sp_add_jobserver", "sp_delete_job", "sp_update_job", "sp_start_job" };

        int CallProcedure(string name, List<(string name, object value, bool output)> args, Frame outer, out Dictionary<string, object> outputs)
        {
            outputs = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            if (AgentProcedures.Contains(name, StringComparer.OrdinalIgnoreCase)) return AgentCall(name, args);
            if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
            {
                string statement = Values.Text(args[0].value) ?? "";
                string declarations = args.Count > 1 && (args[1].name == null || args[1].name.Equals("@params", StringComparison.OrdinalIgnoreCase)) ? Values.Text(args[1].value) ?? "" : "";
                var rest = args.Skip(declarations == "" && !(args.Count > 1 && args[1].name == null) ? 1 : 2).ToList();
                outputs = ExecuteSql(statement, declarations, rest, outer);
                return 0;
            }
            Module m = LoadModule(name);
            if (m == null || m.Kind != "P") throw new SqlError("Could not find stored procedure '" + name + "'.", 2812);
            var frame = new Frame { Output = outer.Output, Writer = outer.Writer };
            var given = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
            for (int i = 0; i < args.Count; i++)
            {
                string pname = args[i].name;
                if (pname != null && !pname.StartsWith("@")) pname = "@" + pname;
                if (pname == null) { if (i >= m.Parameters.Count) throw new SqlError("Procedure or function " + name + " has too many arguments specified.", 8144); pname = m.Parameters[i].name; }
                if (!m.Parameters.Any(p => p.name.Equals(pname, StringComparison.OrdinalIgnoreCase)))
                    throw new SqlError("Procedure or function '" + name + "' has no parameter named '" + pname + "'.", 8145);
                given[pname] = args[i].value;
            }
            // Here an OUTPUT parameter with no default may be left out and starts as null, whereas
            // SQL Server raises error 201 for it just as for any other parameter without a
            // default.
            foreach (var p in m.Parameters)
            {
                object value;
                if (given.TryGetValue(p.name, out object v)) value = v;
                else if (p.defaultValue.Count > 0) value = Evaluate(p.defaultValue, frame);
                else if (p.output) value = null;
                else throw new SqlError("Procedure or function '" + name + "' expects parameter '" + p.name + "', which was not supplied.", 201);
                frame.Vars[p.name] = new Variable { Type = p.type, Value = Coerce(p.type, value) };
            }
            int status = 0;
            bool outerNoCount = noCount;
            try { RunList(m.Body, frame); }
            catch (ReturnSignal r) { status = r.Value == null ? 0 : (int)Convert.ToInt64(r.Value); }
            finally
            {
                // SET NOCOUNT inside a procedure lasts until it returns
                noCount = outerNoCount;
                if (outer.Writer != null) outer.Writer.NoCount = noCount;
            }
            foreach (var p in m.Parameters) if (p.output) outputs[p.name] = frame.Vars[p.name].Value;
            return status;
        }

        int AgentCall(string name, List<(string name, object value, bool output)> args)
        {
            string text = string.Join(", ", args.Select(a => (a.name ?? "") + "=" + Values.Text(a.value)));
            string job = args.Where(a => a.name != null && a.name.Equals("@job_name", StringComparison.OrdinalIgnoreCase)).Select(a => Values.Text(a.value)).FirstOrDefault();
            if (name.Equals("sp_add_job", StringComparison.OrdinalIgnoreCase))
            {
                if (Scalar("SELECT name FROM __tsql_jobs WHERE name = @n", ("@n", job)) != null)
                    throw new SqlError("The specified @job_name ('" + job + "') already exists.", 14261);
                Exec("INSERT INTO __tsql_jobs(name, created) VALUES(@n, @c)", ("@n", job), ("@c", DateTime.Now.ToString(Values.DateFormat, Values.Inv)));
            }
            else if (name.Equals("sp_delete_job", StringComparison.OrdinalIgnoreCase))
            {
                if (Scalar("SELECT name FROM __tsql_jobs WHERE name = @n", ("@n", job)) == null)
                    throw new SqlError("The specified @job_name ('" + job + "') does not exist.", 14262);
                Exec("DELETE FROM __tsql_jobs WHERE name = @n", ("@n", job));
            }
            else if (job != null && !name.Equals("sp_update_schedule", StringComparison.OrdinalIgnoreCase) && Scalar("SELECT name FROM __tsql_jobs WHERE name = @n", ("@n", job)) == null)
                throw new SqlError("The specified @job_name ('" + job + "') does not exist.", 14262);
            Exec("INSERT INTO __tsql_agent(procedure_name, arguments, called) VALUES(@p, @a, @c)", ("@p", name), ("@a", text), ("@c", DateTime.Now.ToString(Values.DateFormat, Values.Inv)));
            return 0;
        }
    }
}
