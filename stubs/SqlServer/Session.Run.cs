// Part of the SQL Server stand-in: runs parsed statements (control flow, DECLARE/SET, EXEC, DML,
// DDL, transactions) against SQLite.
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public partial class Session
    {
        void RunList(List<Stmt> list, Frame frame)
        {
            foreach (Stmt s in list) Run(s, frame);
        }

        void Run(Stmt s, Frame frame)
        {
            switch (s.Kind)
            {
                case "BLOCK": RunList(s.Body, frame); break;
                case "IF":
                    if (Truth(s.Tokens, frame)) Run(s.Then, frame);
                    else if (s.Else != null) Run(s.Else, frame);
                    break;
                case "WHILE":
                    for (int guard = 0; Truth(s.Tokens, frame); guard++)
                    {
                        // After ten million rounds the loop stops with error 50000, while SQL
                        // Server sets no such limit on WHILE.
                        if (guard > 10000000) throw new SqlError("WHILE loop did not end.", 50000);
                        try { Run(s.Then, frame); }
                        catch (BreakSignal) { break; }
                        catch (ContinueSignal) { }
                    }
                    break;
                case "BREAK": throw new BreakSignal();
                case "CONTINUE": throw new ContinueSignal();
                case "RETURN": throw new ReturnSignal { Value = s.Tokens.Count > 0 ? Evaluate(s.Tokens, frame) : null };
                case "TRY":
                    try { RunList(s.Body, frame); }
                    catch (SqlError ex)
                    {
                        errorMessage = ex.Message; errorNumber = ex.Number;
                        RunList(s.Catch, frame);
                    }
                    break;
                default: Statement(s.Tokens, frame); break;
            }
        }

        bool Truth(List<Tok> condition, Frame frame)
        {
            var sql = new List<Tok> { Tok.Word("SELECT"), Tok.Word("CASE"), Tok.Word("WHEN") };
            sql.AddRange(condition);
            sql.AddRange(Lexer.Tokenize("THEN 1 ELSE 0 END"));
            object v = QueryScalar(sql, frame);
            return v is long l && l != 0;
        }

        object Evaluate(List<Tok> expression, Frame frame)
        {
            var sql = new List<Tok> { Tok.Word("SELECT") };
            sql.AddRange(expression);
            return QueryScalar(sql, frame);
        }

        object QueryScalar(List<Tok> tsql, Frame frame)
        {
            List<Tok> sql = translator.Rewrite(ReplaceTableVars(tsql, frame));
            using SqliteCommand command = Command(sql, frame);
            using SqliteDataReader reader = Reader(command);
            if (!reader.Read()) return null;
            object v = reader.GetValue(0);
            return v is DBNull ? null : v;
        }

        SqliteCommand Command(List<Tok> sql, Frame frame)
        {
            SqliteCommand command = db.CreateCommand();
            command.CommandTimeout = 10;
            command.CommandText = Lexer.Emit(sql);
            foreach (string name in sql.Where(t => t.Kind == TokKind.Variable).Select(t => t.Text).Distinct(StringComparer.OrdinalIgnoreCase))
            {
                if (!frame.Vars.TryGetValue(name, out Variable v)) throw new SqlError("Must declare the scalar variable \"" + name + "\".", 137);
                command.Parameters.AddWithValue(name, v.Value ?? DBNull.Value);
            }
            return command;
        }

        /// <summary>Any failure while running a request, as the SQL error the client gets.</summary>
        public static SqlError AsSqlError(Exception ex)
        {
            switch (ex)
            {
                case SqlError e: return e;
                case SqliteException e: return new SqlError(e.Message, 50000);
                case ReturnSignal _: return new SqlError("RETURN outside a procedure.", 178);
                case BreakSignal _: case ContinueSignal _: return new SqlError("BREAK or CONTINUE outside a WHILE loop.", 135);
                default:
                    if (ex.InnerException != null && !(ex is SqlError)) return AsSqlError(ex.InnerException);
                    Console.Error.WriteLine(ex);
                    return new SqlError("Internal error of the SQL Server stand-in: " + ex.Message, 50000);
            }
        }

        static SqlError Translate(SqliteException ex, SqliteCommand command)
        {
            string message = ex.Message;
            int number = 50000;
            if (message.Contains("no such table")) number = 208;
            else if (message.Contains("no such column")) number = 207;
            else if (message.Contains("UNIQUE constraint failed")) number = 2627;
            else if (message.Contains("NOT NULL constraint failed")) number = 515;
            else if (message.Contains("database is locked") || ex.SqliteErrorCode == 5 || ex.SqliteErrorCode == 6) { number = 1222; message = "Lock request time out period exceeded. (" + message + ")"; }
            else if (message.Contains("syntax error")) number = 102;
            return new SqlError(message + " [SQL: " + command.CommandText + "]", number);
        }

        SqliteDataReader Reader(SqliteCommand command)
        {
            try { return command.ExecuteReader(); }
            catch (SqliteException ex) { throw Translate(ex, command); }
            catch (InvalidOperationException ex) when (ex.InnerException is SqlError inner) { throw inner; }
        }

        long NonQuery(List<Tok> sql, Frame frame)
        {
            using SqliteCommand command = Command(sql, frame);
            try { return command.ExecuteNonQuery(); }
            catch (SqliteException ex) { throw Translate(ex, command); }
        }

        /// <summary>Reads a whole result set with T-SQL column types.</summary>
        ResultSet ReadResult(SqliteDataReader reader, HashSet<string> aliases = null)
        {
            var rs = new ResultSet();
            DataTable schema = null;
            try { schema = reader.GetSchemaTable(); } catch (Exception) { }
            var raw = new List<object[]>();
            while (reader.Read())
            {
                var row = new object[reader.FieldCount];
                for (int i = 0; i < row.Length; i++) { object v = reader.GetValue(i); row[i] = v is DBNull ? null : v; }
                raw.Add(row);
            }
            for (int i = 0; i < reader.FieldCount; i++)
            {
                string name = reader.GetName(i);
                // an expression without an alias has no name, as on SQL Server
                if (!(aliases != null && aliases.Contains(name)) && !System.Text.RegularExpressions.Regex.IsMatch(name, @"^[\p{L}_#@][\p{L}\p{N}_#@$]*$")) name = "";
                string type = null;
                if (schema != null)
                {
                    string table = schema.Rows[i]["BaseTableName"] as string, column = schema.Rows[i]["BaseColumnName"] as string;
                    if (!string.IsNullOrEmpty(table) && !string.IsNullOrEmpty(column)) type = ColumnType(table, column);
                }
                if (schema != null && schema.Rows[i]["BaseColumnName"] is string baseName && baseName.Equals(name, StringComparison.OrdinalIgnoreCase)) name = baseName;
                ColumnInfo info = type != null ? Catalog.MapType(name, type) : Infer(name, raw, i);
                // values that do not fit the declared type go back as text
                try { foreach (object[] row in raw) Values.ToClient(info, row[i]); }
                catch (Exception) { info = new ColumnInfo(name, SqlType.NVarChar); }
                if (info.Type == SqlType.Decimal && type != null && !type.ToLowerInvariant().Contains("money") && !type.Contains(","))
                    info.Scale = (byte)Math.Max(info.Scale, raw.Select(r => r[i]).Where(v => v is double).Select(v => (int)TdsWriter.DecimalScale((decimal)(double)v)).DefaultIfEmpty(0).Max());
                rs.Columns.Add(info);
            }
            foreach (object[] row in raw)
                rs.Rows.Add(row.Select((v, i) => Values.ToClient(rs.Columns[i], v)).ToArray());
            return rs;
        }

        static ColumnInfo Infer(string name, List<object[]> rows, int i)
        {
            var values = rows.Select(r => r[i]).Where(v => v != null).ToList();
            if (values.Count == 0) return new ColumnInfo(name, SqlType.Int);
            if (values.All(v => v is long)) return new ColumnInfo(name, values.All(v => (long)v >= int.MinValue && (long)v <= int.MaxValue) ? SqlType.Int : SqlType.BigInt);
            if (values.All(v => v is long || v is double)) return new ColumnInfo(name, SqlType.Float);
            if (values.All(v => v is byte[])) return new ColumnInfo(name, SqlType.VarBinary);
            // GETDATE(), DATEADD, CONVERT(datetime, ...) give this form: the client gets a datetime
            if (values.All(v => v is string s && s.Length == 23 && System.Text.RegularExpressions.Regex.IsMatch(s, @"^\d{4}-\d{2}-\d{2} \d{2}:\d{2}:\d{2}\.\d{3}$")))
                return new ColumnInfo(name, SqlType.DateTime);
            return new ColumnInfo(name, SqlType.NVarChar);
        }

        string ColumnType(string table, string column)
        {
            if (tempColumns.TryGetValue(table, out var columns)) return columns.TryGetValue(column, out string t) ? t : null;
            return Scalar("SELECT type_name FROM __tsql_columns WHERE table_name = @t AND column_name = @c", ("@t", table), ("@c", column)) as string;
        }

        void Assign(Frame frame, string name, object value)
        {
            if (!frame.Vars.TryGetValue(name, out Variable v)) throw new SqlError("Must declare the scalar variable \"" + name + "\".", 137);
            v.Value = Coerce(v.Type, value);
        }

        List<Tok> ReplaceTableVars(List<Tok> t, Frame frame)
        {
            if (frame.TableVars.Count == 0) return t;
            return t.Select(x => x.Kind == TokKind.Variable && frame.TableVars.TryGetValue(x.Text, out string table) ? new Tok(TokKind.Quoted, table) : x).ToList();
        }

        // ---------------------------------------------------------------- one statement
        void Statement(List<Tok> t0, Frame frame)
        {
            List<Tok> t = ReplaceTableVars(t0, frame);
            Tok first = t[0];
            string w = first.Kind == TokKind.Word ? first.Text.ToUpperInvariant() : "";
            switch (w)
            {
                case "DECLARE": Declare(t, frame); return;
                case "SET": Set(t, frame); return;
                case "EXEC": case "EXECUTE": ExecStatement(t, frame, frame.Output); return;
                case "PRINT": frame.Output.Message(Values.Text(Evaluate(t.Skip(1).ToList(), frame)) ?? ""); return;
                case "RAISERROR": RaiseError(t, frame); return;
                case "THROW":
                    {
                        // THROW with no arguments works anywhere here and repeats the last error
                        // caught, while SQL Server allows it only inside a CATCH block.
                        if (t.Count == 1) throw new SqlError(errorMessage, (int)errorNumber);
                        var args = Lexer.SplitCommas(t.Skip(1).ToList());
                        // The third argument, the state, is not read.
                        throw new SqlError(Values.Text(Evaluate(args[1], frame)), (int)Convert.ToInt64(Evaluate(args[0], frame)));
                    }
                case "BEGIN": BeginTransaction(frame.Writer); return;
                case "COMMIT": CommitTransaction(frame.Writer); return;
                case "ROLLBACK":
                    if (t.Count >= 3 && t[1].IsAny("TRAN", "TRANSACTION") && tranCount > 0 && savepoints.Contains(t[2].Text))
                    { Exec("ROLLBACK TO " + Lexer.Quote(t[2].Text)); return; }
                    RollbackTransaction(frame.Writer); return;
                case "SAVE":
                    savepoints.Add(t[2].Text);
                    Exec("SAVEPOINT " + Lexer.Quote(t[2].Text)); return;
                case "USE":
                    {
                        string old = DatabaseName;
                        Open(t[1].Text);
                        frame.Writer?.EnvChange(1, DatabaseName, old);
                        return;
                    }
                case "CREATE": case "ALTER": case "DROP": case "TRUNCATE": Ddl(t, frame); return;
                // These statements do nothing here, so WAITFOR does not wait and GRANT gives no
                // permission, while on SQL Server both take effect.
                case "WAITFOR": case "GRANT": case "DEALLOCATE": case "DBCC": case "CHECKPOINT": return;
                case "BACKUP": case "RESTORE": BackupRestore(t, frame); return;
                default: Dml(t, frame, frame.Output); return;
            }
        }

        /// <summary>BACKUP DATABASE x TO DISK = 'file' copies the SQLite file; RESTORE DATABASE x FROM DISK = 'file' puts it back.</summary>
        void BackupRestore(List<Tok> t, Frame frame)
        {
            if (!t[1].Is("DATABASE")) throw new SqlError(t[0].Text + " " + t[1].Text + " is not supported by the SQL Server stand-in.", 50000);
            string name = t[2].Kind == TokKind.Variable ? Values.Text(frame.Vars[t[2].Text].Value) : t[2].Text;
            int disk = t.FindIndex(x => x.Is("DISK"));
            if (disk < 0) throw new SqlError("Only BACKUP/RESTORE with DISK = is supported by the SQL Server stand-in.", 50000);
            // Options after WITH, such as INIT or REPLACE, are ignored here, and the backup is a
            // copy of the SQLite file rather than a SQL Server backup.
            List<Tok> pathExpression = t.Skip(disk + 2).TakeWhile(x => !x.Is("WITH")).ToList();
            string path = (Values.Text(Evaluate(pathExpression, frame)) ?? "").Replace('\\', '/');
            string file = server.FindFile(name) ?? throw new SqlError("Database '" + name + "' does not exist.", 911);
            if (t[0].Is("BACKUP"))
            {
                if (System.IO.File.Exists(path)) System.IO.File.Delete(path);
                using var connection = new SqliteConnection(Server.ConnectionString(file));
                connection.Open();
                using var command = connection.CreateCommand();
                command.CommandText = "VACUUM INTO @path";
                command.Parameters.AddWithValue("@path", path);
                try { command.ExecuteNonQuery(); } catch (SqliteException ex) { throw new SqlError("BACKUP DATABASE failed: " + ex.Message, 3013); }
            }
            else
            {
                if (!System.IO.File.Exists(path)) throw new SqlError("Cannot open backup device '" + path + "'.", 3201);
                // Only the database this session is using is refused, and other sessions are not
                // checked, while SQL Server needs exclusive access to restore.
                if (name.Equals(DatabaseName, StringComparison.OrdinalIgnoreCase)) throw new SqlError("Exclusive access could not be obtained because the database is in use.", 3101);
                SqliteConnection.ClearAllPools();
                foreach (string extra in new[] { file + "-wal", file + "-shm" }) if (System.IO.File.Exists(extra)) System.IO.File.Delete(extra);
                System.IO.File.Copy(path, file, true);
            }
            frame.Output.Message("Processed database '" + name + "'.");
        }

        readonly HashSet<string> savepoints = new HashSet<string>(StringComparer.OrdinalIgnoreCase);

        void RaiseError(List<Tok> t, Frame frame)
        {
            List<Tok> inner = t[1].Kind == TokKind.LParen ? t.GetRange(2, Lexer.Close(t, 1) - 2) : t.Skip(1).ToList();
            var args = Lexer.SplitCommas(inner);
            object message = Evaluate(args[0], frame);
            long severity = args.Count > 1 ? Convert.ToInt64(Evaluate(args[1], frame)) : 16;
            string text = Values.Text(message);
            for (int i = 3; i < args.Count; i++)
            {
                // Each % and the single character after it take the next argument, from the fourth
                // argument on, so widths, precision and %% are not read the way SQL Server reads
                // them, and the state argument is never used.
                int at = text.IndexOf('%');
                if (at < 0 || at + 1 >= text.Length) break;
                text = text.Substring(0, at) + Values.Text(Evaluate(args[i], frame)) + text.Substring(at + 2);
            }
            if (severity <= 10) { frame.Output.Message(text); return; }
            // A number given as the first argument becomes both the error number and, as text, the
            // message, while SQL Server looks the message up in sys.messages.
            throw new SqlError(text, message is long n ? (int)n : 50000);
        }

        void Declare(List<Tok> t, Frame frame)
        {
            foreach (List<Tok> part in Lexer.SplitCommas(t.Skip(1).ToList()))
            {
                if (part.Count == 0) continue;
                string name = part[0].Text;
                int i = 1;
                if (i < part.Count && part[i].Is("AS")) i++;
                if (i < part.Count && part[i].Is("CURSOR")) throw new SqlError("Cursors are not supported by the SQL Server stand-in.", 50000);
                if (i < part.Count && part[i].Is("TABLE"))
                {
                    string table = "#tv" + (++tableVarCounter) + name.TrimStart('@');
                    frame.TableVars[name] = table;
                    var create = new List<Tok> { Tok.Word("CREATE"), Tok.Word("TABLE"), new Tok(TokKind.Quoted, table) };
                    create.AddRange(t.Skip(t.FindIndex(x => x.Is("TABLE")) + 1));
                    Ddl(create, frame);
                    return;
                }
                int typeStart = i;
                i++;
                if (i < part.Count && part[i].Kind == TokKind.LParen) i = Lexer.Close(part, i) + 1;
                string type = Lexer.EmitTSql(part.GetRange(typeStart, i - typeStart)).Replace(" ", "");
                object value = null;
                if (i < part.Count && part[i].IsOp("=")) value = Coerce(type, Evaluate(part.Skip(i + 1).ToList(), frame));
                frame.Vars[name] = new Variable { Type = type, Value = value };
            }
        }

        void Set(List<Tok> t, Frame frame)
        {
            if (t.Count > 1 && t[1].Kind == TokKind.Variable)
            {
                string name = t[1].Text;
                string op = t[2].Text;
                List<Tok> expression = t.Skip(3).ToList();
                if (op != "=")
                {
                    var combined = new List<Tok> { t[1], new Tok(TokKind.Op, op.Substring(0, 1)), new Tok(TokKind.LParen, "(") };
                    combined.AddRange(expression);
                    combined.Add(new Tok(TokKind.RParen, ")"));
                    expression = combined;
                }
                Assign(frame, name, Evaluate(expression, frame));
                return;
            }
            if (t.Count > 2 && t[1].Is("NOCOUNT"))
            {
                noCount = t[2].Is("ON");
                if (frame.Writer != null) frame.Writer.NoCount = noCount;
            }
            // other SET options (ANSI_NULLS, QUOTED_IDENTIFIER, IDENTITY_INSERT, XACT_ABORT, DATEFORMAT...) change nothing here
        }

        void ExecStatement(List<Tok> t, Frame frame, IOutput output)
        {
            int i = 1;
            string statusVar = null;
            if (t[i].Kind == TokKind.Variable && i + 1 < t.Count && t[i + 1].IsOp("=")) { statusVar = t[i].Text; i += 2; }
            if (t[i].Kind == TokKind.LParen)
            {
                int close = Lexer.Close(t, i);
                object sql = Evaluate(t.GetRange(i + 1, close - i - 1), frame);
                var inner = new Frame { Output = output, Writer = frame.Writer };
                RunBatch(Values.Text(sql) ?? "", inner);
                return;
            }
            if (t[i].Kind == TokKind.Variable && (i + 1 >= t.Count))
            {
                // EXEC @procedure_name
                t = new List<Tok>(t) { };
                t[i] = Tok.Word(Values.Text(frame.Vars[t[i].Text].Value));
            }
            int nameEnd = i;
            while (nameEnd + 1 < t.Count && t[nameEnd + 1].Kind == TokKind.Dot) nameEnd += 2;
            string name = t[nameEnd].Text;
            var args = new List<(string name, object value, bool output)>();
            var outputTargets = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            List<Tok> rest = t.Skip(nameEnd + 1).ToList();
            if (rest.Count > 0)
            {
                foreach (List<Tok> part0 in Lexer.SplitCommas(rest))
                {
                    List<Tok> part = part0;
                    if (part.Count == 0) continue;
                    string pname = null;
                    if (part.Count > 1 && part[0].Kind == TokKind.Variable && part[1].IsOp("=")) { pname = part[0].Text; part = part.Skip(2).ToList(); }
                    bool isOutput = part.Count > 1 && part[^1].IsAny("OUTPUT", "OUT");
                    if (isOutput) part = part.Take(part.Count - 1).ToList();
                    object value = part.Count == 1 && part[0].Is("DEFAULT") ? null : Evaluate(part, frame);
                    if (isOutput && part.Count == 1 && part[0].Kind == TokKind.Variable) outputTargets[pname ?? "#" + args.Count] = part[0].Text;
                    args.Add((pname, value, isOutput));
                }
            }
            var callFrame = new Frame { Output = output, Writer = frame.Writer };
            if (frame.Writer != null) frame.Writer.ProcDepth++;
            int status;
            Dictionary<string, object> outputs;
            try { status = CallProcedure(name, args, callFrame, out outputs); }
            finally { if (frame.Writer != null) frame.Writer.ProcDepth--; }
            Module m = modules.TryGetValue(name, out Module mm) ? mm : null;
            foreach (var target in outputTargets)
            {
                string pname = target.Key.StartsWith("#") && m != null ? m.Parameters[int.Parse(target.Key.Substring(1))].name : target.Key;
                if (outputs.TryGetValue(pname, out object v)) Assign(frame, target.Value, v);
            }
            if (statusVar != null) Assign(frame, statusVar, (long)status);
        }
    }
}
