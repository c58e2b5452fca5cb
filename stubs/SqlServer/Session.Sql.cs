// Part of the SQL Server stand-in: rewrites of DML (SELECT @v =, SELECT INTO, INSERT EXEC, UPDATE
// and DELETE with FROM) and of DDL (CREATE TABLE with IDENTITY, indexes, sequences, databases).
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Data.Sqlite;

namespace SqlServer
{
    public partial class Session
    {
        /// <summary>The frame whose variables tsql_getvar and tsql_setvar reach while a SELECT @v = ... runs.</summary>
        Frame assigning;

        static int FindTop(List<Tok> t, int from, Func<Tok, bool> match)
        {
            int depth = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].Kind == TokKind.LParen) depth++;
                else if (t[i].Kind == TokKind.RParen) depth--;
                else if (depth == 0 && match(t[i])) return i;
            }
            return -1;
        }

        static Tok Lp() => new Tok(TokKind.LParen, "(");
        static Tok Rp() => new Tok(TokKind.RParen, ")");

        void Dml(List<Tok> t, Frame frame, IOutput output)
        {
            Tok first = t[0];
            if (first.Is("SELECT") || first.Is("WITH") || first.Kind == TokKind.LParen) { Select(t, frame, output); return; }
            if (first.Is("INSERT")) { Insert(t, frame, output); return; }
            if (first.Is("UPDATE")) { Update(t, frame); return; }
            if (first.Is("DELETE")) { Delete(t, frame); return; }
            // Only SELECT, WITH, a parenthesised query, INSERT, UPDATE and DELETE run here. Any
            // other leading word, MERGE included, fails with error 102, where SQL Server would run
            // the statement.
            throw new SqlError("Incorrect syntax near '" + first.Text + "' (not supported by the SQL Server stand-in).", 102);
        }

        void Select(List<Tok> t, Frame frame, IOutput output)
        {
            int listStart = 1;
            if (t[0].Is("SELECT"))
            {
                while (listStart < t.Count && t[listStart].IsAny("DISTINCT", "ALL")) listStart++;
                if (listStart < t.Count && t[listStart].Is("TOP"))
                {
                    listStart++;
                    if (t[listStart].Kind == TokKind.LParen) listStart = Lexer.Close(t, listStart);
                    listStart++;
                    if (listStart < t.Count && t[listStart].Is("PERCENT")) listStart++;
                }
            }
            int fromAt = FindTop(t, listStart, x => x.IsAny("FROM", "WHERE", "GROUP", "ORDER", "UNION", "HAVING"));
            int listEnd = fromAt < 0 ? t.Count : fromAt;
            // SELECT @v = expression, ... assigns from the last row and returns nothing
            if (t[0].Is("SELECT") && listStart + 1 < t.Count && t[listStart].Kind == TokKind.Variable && t[listStart + 1].Kind == TokKind.Op && t[listStart + 1].Text.EndsWith("="))
            {
                var items = Lexer.SplitCommas(t.GetRange(listStart, listEnd - listStart));
                var query = t.Take(listStart).ToList();
                var targets = new List<(string name, string op)>();
                var targetNames = new HashSet<string>(items.Select(item => item[0].Text), StringComparer.OrdinalIgnoreCase);
                // SELECT @s = @s + name FROM ...: each row sees what the rows before it assigned,
                // so the assignment happens inside SQLite, row by row (tsql_setvar/tsql_getvar).
                bool rowByRow = items.Any(item => item.Skip(2).Any(x => x.Kind == TokKind.Variable && targetNames.Contains(x.Text))) || items.Any(item => item[1].Text != "=");
                for (int i = 0; i < items.Count; i++)
                {
                    if (i > 0) query.Add(new Tok(TokKind.Comma, ","));
                    targets.Add((items[i][0].Text, items[i][1].Text));
                    List<Tok> expression = items[i].Skip(2).ToList();
                    if (rowByRow)
                    {
                        if (items[i][1].Text != "=") expression = new List<Tok> { items[i][0], new Tok(TokKind.Op, items[i][1].Text.Substring(0, 1)), Lp() }.Concat(expression).Append(Rp()).ToList();
                        expression = expression.SelectMany(x => x.Kind == TokKind.Variable && targetNames.Contains(x.Text)
                            ? new[] { Tok.Word("tsql_getvar"), Lp(), Tok.Str(x.Text), Rp() } : new[] { x }).ToList();
                        query.AddRange(new[] { Tok.Word("tsql_setvar"), Lp(), Tok.Str(items[i][0].Text), new Tok(TokKind.Comma, ",") });
                        query.AddRange(expression);
                        query.Add(Rp());
                    }
                    else query.AddRange(expression);
                }
                query.AddRange(t.Skip(listEnd));
                long rows = 0;
                Frame saved = assigning;
                assigning = frame;
                try
                {
                    using SqliteCommand command = Command(translator.Rewrite(query), frame);
                    using SqliteDataReader reader = Reader(command);
                    while (reader.Read())
                    {
                        rows++;
                        if (rowByRow) continue;
                        for (int i = 0; i < targets.Count; i++)
                        {
                            object v = reader.GetValue(i);
                            Assign(frame, targets[i].name, v is DBNull ? null : v);
                        }
                    }
                }
                finally { assigning = saved; }
                rowCount = rows;
                return;
            }
            // SELECT name = expression -> SELECT expression AS name
            if (listEnd > listStart && Lexer.SplitCommas(t.GetRange(listStart, listEnd - listStart)).Any(item => item.Count >= 3 && item[0].IsName && item[1].IsOp("=")))
            {
                var list = new List<Tok>();
                foreach (List<Tok> item in Lexer.SplitCommas(t.GetRange(listStart, listEnd - listStart)))
                {
                    if (list.Count > 0) list.Add(new Tok(TokKind.Comma, ","));
                    if (item.Count >= 3 && item[0].IsName && item[1].IsOp("=")) { list.AddRange(item.Skip(2)); list.Add(Tok.Word("AS")); list.Add(new Tok(TokKind.Quoted, item[0].Text)); }
                    else list.AddRange(item);
                }
                t = t.Take(listStart).Concat(list).Concat(t.Skip(listEnd)).ToList();
                listEnd = listStart + list.Count;
                fromAt = fromAt < 0 ? -1 : listEnd;
            }
            // SELECT ... INTO table FROM ...
            int intoAt = FindTop(t, listStart, x => x.Is("INTO"));
            if (intoAt >= 0 && (fromAt < 0 || intoAt < fromAt || intoAt == listEnd))
            {
                string table = t[intoAt + 1].Text;
                var query = t.Take(intoAt).Concat(t.Skip(intoAt + 2)).ToList();
                bool temp = table.StartsWith("#");
                var sql = Lexer.Tokenize("CREATE " + (temp ? "TEMP " : "") + "TABLE " + Lexer.Quote(table) + " AS");
                sql.AddRange(translator.Rewrite(query));
                rowCount = NonQuery(sql, frame);
                rowCount = Convert.ToInt64(Scalar("SELECT count(*) FROM " + Lexer.Quote(table)));
                output.Count(rowCount);
                return;
            }
            using (SqliteCommand command = Command(translator.Rewrite(t), frame))
            using (SqliteDataReader reader = Reader(command))
            {
                ResultSet rs;
                try { rs = ReadResult(reader, Aliases(t, listStart, listEnd)); }
                catch (SqliteException ex) { throw Translate(ex, command); }
                rowCount = rs.Rows.Count;
                output.Result(rs);
            }
        }

        /// <summary>The names that the select list gives its columns (AS name, or a name after the expression).</summary>
        static HashSet<string> Aliases(List<Tok> t, int start, int end)
        {
            var names = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
            if (start >= end) return names;
            foreach (List<Tok> item in Lexer.SplitCommas(t.GetRange(start, end - start)))
            {
                if (item.Count >= 2 && item[^1].IsName && (item[^2].Is("AS") || item[^2].Kind != TokKind.Dot)) names.Add(item[^1].Text);
                if (item.Count >= 3 && item[1].IsOp("=") && item[0].IsName) names.Add(item[0].Text);
            }
            return names;
        }

        void Insert(List<Tok> t, Frame frame, IOutput output)
        {
            var s = new List<Tok>(t);
            if (!s[1].Is("INTO")) s.Insert(1, Tok.Word("INTO"));
            int target = 2;
            int afterTarget = target + 1;
            if (afterTarget < s.Count && s[afterTarget].Kind == TokKind.Dot) afterTarget += 2;
            if (afterTarget < s.Count && s[afterTarget].Kind == TokKind.Dot) afterTarget += 2;
            List<Tok> columns = null;
            int bodyAt = afterTarget;
            if (bodyAt < s.Count && s[bodyAt].Kind == TokKind.LParen) { int close = Lexer.Close(s, bodyAt); columns = s.GetRange(bodyAt, close - bodyAt + 1); bodyAt = close + 1; }
            // OUTPUT inserted.x -> RETURNING x
            List<Tok> returning = null;
            if (bodyAt < s.Count && s[bodyAt].Is("OUTPUT"))
            {
                int end = FindTop(s, bodyAt, x => x.IsAny("VALUES", "SELECT", "DEFAULT", "EXEC", "EXECUTE"));
                returning = s.GetRange(bodyAt + 1, end - bodyAt - 1).Where((x, i) => true).ToList();
                returning = StripPrefix(returning, "inserted");
                s.RemoveRange(bodyAt, end - bodyAt);
            }
            if (bodyAt < s.Count && s[bodyAt].IsAny("EXEC", "EXECUTE"))
            {
                var capture = new Capture();
                ExecStatement(s.Skip(bodyAt).ToList(), frame, capture);
                string head = Lexer.Emit(translator.Rewrite(s.Take(bodyAt).ToList()));
                long inserted = 0;
                foreach (ResultSet rs in capture.Results)
                    foreach (object[] row in rs.Rows)
                    {
                        using var command = db.CreateCommand();
                        command.CommandText = head + " VALUES (" + string.Join(",", row.Select((_, i) => "@p" + i)) + ")";
                        for (int i = 0; i < row.Length; i++) command.Parameters.AddWithValue("@p" + i, Values.ToSqlite(row[i]) ?? DBNull.Value);
                        // Each captured row is inserted by its own command, and this code does not
                        // undo rows that went in before a failing one. In SQL Server, a failing
                        // INSERT ... EXEC statement leaves none of its rows.
                        try { inserted += command.ExecuteNonQuery(); } catch (SqliteException ex) { throw Translate(ex, command); }
                    }
                rowCount = inserted;
                output.Count(inserted);
                return;
            }
            List<Tok> sql = translator.Rewrite(s);
            if (returning != null)
            {
                sql.Add(Tok.Word("RETURNING"));
                sql.AddRange(translator.Rewrite(returning));
                using SqliteCommand command = Command(sql, frame);
                using SqliteDataReader reader = Reader(command);
                ResultSet rs = ReadResult(reader);
                rowCount = rs.Rows.Count;
                if (rowCount > 0) lastIdentity = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
                output.Result(rs);
                return;
            }
            rowCount = NonQuery(sql, frame);
            if (rowCount > 0) lastIdentity = Convert.ToInt64(Scalar("SELECT last_insert_rowid()"));
            output.Count(rowCount);
        }

        static List<Tok> StripPrefix(List<Tok> t, string prefix)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is(prefix) && i + 1 < t.Count && t[i + 1].Kind == TokKind.Dot) { i++; continue; }
                r.Add(t[i]);
            }
            return r;
        }

        /// <summary>The table that a name in a FROM clause stands for (an alias or the table itself), and where it is.</summary>
        static (string table, int at, bool aliased) FindSource(List<Tok> from, string name)
        {
            for (int i = 0; i < from.Count; i++)
            {
                if (!from[i].IsName) continue;
                if (i > 0 && from[i - 1].Kind == TokKind.Dot) continue;
                if (i + 1 < from.Count && from[i + 1].Kind == TokKind.Dot) continue;
                int aliasAt = i + 1;
                if (aliasAt < from.Count && from[aliasAt].Is("AS")) aliasAt++;
                bool hasAlias = aliasAt < from.Count && from[aliasAt].IsName && !from[aliasAt].IsAny("JOIN", "INNER", "LEFT", "RIGHT", "OUTER", "CROSS", "FULL", "ON", "WHERE", "GROUP", "ORDER", "WITH");
                bool previousIsTablePosition = i == 0 || from[i - 1].Kind == TokKind.Comma || from[i - 1].Is("JOIN");
                if (!previousIsTablePosition) continue;
                if (hasAlias && from[aliasAt].Text.Equals(name, StringComparison.OrdinalIgnoreCase)) return (from[i].Text, i, true);
                if (from[i].Text.Equals(name, StringComparison.OrdinalIgnoreCase)) return (from[i].Text, i, hasAlias);
            }
            return (name, -1, false);
        }

        void Update(List<Tok> t, Frame frame)
        {
            var s = new List<Tok>(t);
            int setAt = FindTop(s, 1, x => x.Is("SET"));
            List<Tok> targetTokens = s.GetRange(1, setAt - 1);
            string target = targetTokens.Last(x => x.IsName).Text;
            int fromAt = FindTop(s, setAt, x => x.Is("FROM"));
            int whereAt = FindTop(s, setAt, x => x.Is("WHERE"));
            int setEnd = fromAt >= 0 ? fromAt : whereAt >= 0 ? whereAt : s.Count;
            // SET a.col = ... -> SET col = ...; SET @v = expression is left out
            var assignments = new List<Tok>();
            foreach (List<Tok> item in Lexer.SplitCommas(s.GetRange(setAt + 1, setEnd - setAt - 1)))
            {
                if (item.Count == 0) continue;
                int eq = item.FindIndex(x => x.Kind == TokKind.Op && x.Text.EndsWith("="));
                List<Tok> left = item.Take(eq).ToList(), right = item.Skip(eq + 1).ToList();
                Tok column = left.Last();
                if (item[eq].Text != "=")
                {
                    var combined = new List<Tok> { column, new Tok(TokKind.Op, item[eq].Text.Substring(0, 1)), Lp() };
                    combined.AddRange(right); combined.Add(Rp());
                    right = combined;
                }
                if (assignments.Count > 0) assignments.Add(new Tok(TokKind.Comma, ","));
                assignments.Add(column.Kind == TokKind.Word ? new Tok(TokKind.Quoted, column.Text) : column);
                assignments.Add(new Tok(TokKind.Op, "="));
                assignments.AddRange(right);
            }
            var sql = new List<Tok> { Tok.Word("UPDATE") };
            if (fromAt < 0)
            {
                sql.AddRange(targetTokens.Where(x => !x.Is("TOP")));
                sql.Add(Tok.Word("SET"));
                sql.AddRange(assignments);
                sql.AddRange(s.Skip(setEnd));
            }
            else
            {
                int fromEnd = whereAt >= 0 ? whereAt : s.Count;
                List<Tok> from = s.GetRange(fromAt + 1, fromEnd - fromAt - 1);
                var (table, at, aliased) = FindSource(from, target);
                string source = "__update_source";
                if (at >= 0)
                {
                    if (aliased) source = target;
                    else from.Insert(at + 1, new Tok(TokKind.Quoted, source));
                }
                sql.Add(new Tok(TokKind.Quoted, table));
                sql.Add(Tok.Word("SET"));
                sql.AddRange(assignments);
                sql.Add(Tok.Word("FROM"));
                sql.AddRange(from);
                sql.Add(Tok.Word("WHERE"));
                if (at >= 0)
                {
                    sql.AddRange(new[] { new Tok(TokKind.Quoted, table), new Tok(TokKind.Dot, "."), Tok.Word("rowid"), new Tok(TokKind.Op, "="), new Tok(TokKind.Quoted, source), new Tok(TokKind.Dot, "."), Tok.Word("rowid") });
                    if (whereAt >= 0) sql.Add(Tok.Word("AND"));
                }
                if (whereAt >= 0) { sql.Add(Lp()); sql.AddRange(s.Skip(whereAt + 1)); sql.Add(Rp()); }
                else if (at < 0) sql.Add(Tok.Word("1"));
            }
            rowCount = NonQuery(translator.Rewrite(sql), frame);
            frame.Output.Count(rowCount);
        }

        void Delete(List<Tok> t, Frame frame)
        {
            var s = new List<Tok>(t);
            int i = 1;
            if (s[i].Is("TOP")) { i++; i = s[i].Kind == TokKind.LParen ? Lexer.Close(s, i) + 1 : i + 1; }
            if (s[i].Is("FROM")) i++;
            int nameEnd = i;
            while (nameEnd + 1 < s.Count && s[nameEnd + 1].Kind == TokKind.Dot) nameEnd += 2;
            string target = s[nameEnd].Text;
            int fromAt = FindTop(s, nameEnd + 1, x => x.Is("FROM"));
            int whereAt = FindTop(s, nameEnd + 1, x => x.Is("WHERE"));
            List<Tok> sql;
            if (fromAt < 0)
            {
                sql = new List<Tok> { Tok.Word("DELETE"), Tok.Word("FROM") };
                sql.AddRange(s.Skip(i));
            }
            else
            {
                int fromEnd = whereAt >= 0 ? whereAt : s.Count;
                List<Tok> from = s.GetRange(fromAt + 1, fromEnd - fromAt - 1);
                var (table, at, aliased) = FindSource(from, target);
                string source = aliased ? target : table;
                sql = Lexer.Tokenize("DELETE FROM " + Lexer.Quote(table) + " WHERE rowid IN (SELECT " + Lexer.Quote(source) + ".rowid FROM");
                sql.AddRange(from);
                if (whereAt >= 0) sql.AddRange(s.Skip(whereAt));
                sql.Add(Rp());
            }
            rowCount = NonQuery(translator.Rewrite(sql), frame);
            frame.Output.Count(rowCount);
        }

        // ---------------------------------------------------------------- DDL
        void Ddl(List<Tok> t, Frame frame)
        {
            Tok verb = t[0];
            int i = 1;
            if (verb.Is("CREATE") && t[i].Is("OR")) i += 2;
            bool unique = false;
            while (t[i].IsAny("UNIQUE", "CLUSTERED", "NONCLUSTERED")) { if (t[i].Is("UNIQUE")) unique = true; i++; }
            string what = t[i].Text.ToUpperInvariant();
            i++;
            bool ifExists = false;
            if (i + 1 < t.Count && t[i].Is("IF") && t[i + 1].Is("EXISTS")) { ifExists = true; i += 2; }
            if (t[i].IsName && i + 1 < t.Count && t[i + 1].Kind == TokKind.Dot && !(what == "INDEX" && verb.Is("DROP"))) i += 2;
            string name = t[i].Text;
            switch (verb.Text.ToUpperInvariant() + " " + what)
            {
                case "CREATE TABLE": CreateTable(name, t, i + 1, frame); break;
                case "CREATE INDEX":
                    {
                        int on = FindTop(t, i, x => x.Is("ON"));
                        int tableAt = on + 1;
                        if (t[tableAt + 1].Kind == TokKind.Dot) tableAt += 2;
                        string table = t[tableAt].Text;
                        int open = tableAt + 1, close = Lexer.Close(t, open);
                        // IF NOT EXISTS turns a second index of the same name on the same table
                        // into a silent no-op, where SQL Server raises an error. Only the column
                        // list and a WHERE clause are carried over, so an INCLUDE list and WITH
                        // options have no effect here.
                        string sql = "CREATE " + (unique ? "UNIQUE " : "") + "INDEX IF NOT EXISTS " + Lexer.Quote(table + "." + name) + " ON " + Lexer.Quote(table) + " " + Lexer.Emit(t.GetRange(open, close - open + 1));
                        int where = FindTop(t, close + 1, x => x.Is("WHERE"));
                        if (where >= 0) sql += " " + Lexer.Emit(translator.Rewrite(t.Skip(where).TakeWhile(x => !x.Is("WITH")).ToList()));
                        Exec(sql);
                        break;
                    }
                case "CREATE SEQUENCE":
                    {
                        long start = 1, increment = 1;
                        for (int k = i; k < t.Count; k++)
                        {
                            if (t[k].Is("START") && t[k + 1].Is("WITH")) start = Number(t, k + 2);
                            if (t[k].Is("INCREMENT") && t[k + 1].Is("BY")) increment = Number(t, k + 2);
                        }
                        if (Scalar("SELECT name FROM __tsql_sequences WHERE name = @n", ("@n", name)) != null)
                            throw new SqlError("There is already an object named '" + name + "' in the database.", 2714);
                        // Only START WITH and INCREMENT BY are read. Options such as MINVALUE,
                        // MAXVALUE, CYCLE and the declared type are ignored, though SQL Server
                        // honours them.
                        Exec("INSERT INTO __tsql_sequences(name, next_value, increment) VALUES(@n, @s, @i)", ("@n", name), ("@s", start), ("@i", increment));
                        break;
                    }
                case "ALTER SEQUENCE":
                    {
                        int k = t.FindIndex(x => x.Is("RESTART"));
                        // A RESTART at the end of the statement restarts at 1 here, while SQL
                        // Server restarts at the sequence's start value. INCREMENT BY and other
                        // options of ALTER SEQUENCE are ignored, and an unknown sequence name
                        // raises no error, unlike SQL Server.
                        if (k >= 0) Exec("UPDATE __tsql_sequences SET next_value = @s WHERE name = @n", ("@n", name), ("@s", k + 2 < t.Count ? Number(t, k + 2) : 1L));
                        break;
                    }
                case "CREATE DATABASE": server.CreateDatabase(name); break;
                case "DROP DATABASE":
                    if (ifExists && server.FindFile(name) == null) break;
                    if (name.Equals(DatabaseName, StringComparison.OrdinalIgnoreCase)) throw new SqlError("Cannot drop database \"" + name + "\" because it is currently in use.", 3702);
                    server.DropDatabase(name);
                    break;
                // These statements are accepted and change nothing, where SQL Server would create
                // the schema, alter the database or index, or drop or create the trigger or
                // statistics. Dropping a trigger that does not exist gives no error here.
                case "CREATE SCHEMA": case "ALTER DATABASE": case "ALTER INDEX": case "DROP TRIGGER": case "DROP STATISTICS": case "CREATE STATISTICS": break;
                case "DROP TABLE": case "DROP VIEW":
                    foreach (List<Tok> part in Lexer.SplitCommas(t.Skip(i).ToList()))
                    {
                        string n = part.Last(x => x.IsName).Text;
                        bool exists = Scalar("SELECT name FROM sqlite_master WHERE name = @n AND type = @t UNION SELECT name FROM temp.sqlite_master WHERE name = @n AND type = @t", ("@n", n), ("@t", what.ToLowerInvariant())) != null;
                        if (!exists) { if (ifExists) continue; throw new SqlError("Cannot drop the " + what.ToLowerInvariant() + " '" + n + "', because it does not exist or you do not have permission.", 3701); }
                        Exec("DROP " + what + " " + Lexer.Quote(n));
                        if (what == "TABLE")
                        {
                            tempColumns.Remove(n);
                            Exec("DELETE FROM __tsql_columns WHERE table_name = @n", ("@n", n));
                        }
                    }
                    break;
                case "DROP PROC": case "DROP PROCEDURE": case "DROP FUNCTION":
                    {
                        int removed = 0;
                        using (var command = db.CreateCommand())
                        {
                            command.CommandText = "DELETE FROM __tsql_modules WHERE name = @n";
                            command.Parameters.AddWithValue("@n", name);
                            removed = command.ExecuteNonQuery();
                        }
                        modules.Remove(name);
                        if (removed == 0 && !ifExists) throw new SqlError("Cannot drop the " + what.ToLowerInvariant() + " '" + name + "', because it does not exist or you do not have permission.", 3701);
                        break;
                    }
                case "DROP SEQUENCE":
                    {
                        object found = Scalar("SELECT name FROM __tsql_sequences WHERE name = @n", ("@n", name));
                        if (found == null && !ifExists) throw new SqlError("Cannot drop the sequence '" + name + "', because it does not exist or you do not have permission.", 3701);
                        Exec("DELETE FROM __tsql_sequences WHERE name = @n", ("@n", name));
                        break;
                    }
                case "DROP INDEX":
                    {
                        string index = name, table = null;
                        if (i + 2 < t.Count && t[i + 1].Kind == TokKind.Dot) { table = name; index = t[i + 2].Text; }
                        int on = t.FindIndex(x => x.Is("ON"));
                        if (on >= 0) table = t.Skip(on + 1).Last(x => x.IsName).Text;
                        // IF EXISTS is always added, so dropping an index that does not exist
                        // succeeds silently even when the T-SQL had no IF EXISTS. SQL Server
                        // raises an error in that case.
                        Exec("DROP INDEX IF EXISTS " + Lexer.Quote((table ?? "") + "." + index));
                        break;
                    }
                case "TRUNCATE TABLE":
                    Exec("DELETE FROM " + Lexer.Quote(name));
                    // Deleting the sqlite_sequence row restarts identity numbering at 1, while SQL
                    // Server's TRUNCATE TABLE restarts it at the column's seed. A seed other than
                    // 1, stored when the table was created, is lost.
                    Exec("DELETE FROM sqlite_sequence WHERE name = @n", ("@n", name));
                    break;
                case "ALTER TABLE": AlterTable(name, t, i + 1, frame); break;
                default: throw new SqlError(verb.Text + " " + what + " is not supported by the SQL Server stand-in.", 50000);
            }
            frame.Output.Count(-1);
        }

        static long Number(List<Tok> t, int at)
        {
            bool negative = t[at].IsOp("-");
            if (negative || t[at].IsOp("+")) at++;
            long n = long.Parse(t[at].Text.Split('.')[0]);
            return negative ? -n : n;
        }

        /// <summary>One column definition in SQLite's form; records its T-SQL type.</summary>
        (string sql, string type, bool identity, bool primary, long seed) ColumnDefinition(List<Tok> def)
        {
            string column = def[0].Text;
            if (def.Count > 1 && def[1].Is("AS"))
                return (Lexer.Quote(column) + " GENERATED ALWAYS AS (" + Lexer.Emit(translator.Rewrite(def.Skip(2).Where(x => !x.Is("PERSISTED")).ToList())) + ") VIRTUAL", "", false, false, 0);
            int i = 1;
            int typeStart = i;
            if (def[i].IsName && i + 1 < def.Count && def[i + 1].Kind == TokKind.Dot) i += 2;
            i++;
            if (i < def.Count && def[i].Kind == TokKind.LParen) i = Lexer.Close(def, i) + 1;
            string type = Lexer.EmitTSql(def.GetRange(typeStart, i - typeStart)).Replace(" ", "").Replace("[", "").Replace("]", "");
            if (type.StartsWith("sys.", StringComparison.OrdinalIgnoreCase)) type = type.Substring(4);
            bool identity = false, primary = false, notNull = false;
            long seed = 1;
            string defaultSql = null;
            for (; i < def.Count; i++)
            {
                Tok tok = def[i];
                if (tok.Is("IDENTITY"))
                {
                    identity = true;
                    // Only the seed of IDENTITY(seed, increment) is read. The increment is ignored
                    // and numbering steps by 1, as SQLite's AUTOINCREMENT does, unlike SQL Server,
                    // which uses the given increment.
                    if (i + 1 < def.Count && def[i + 1].Kind == TokKind.LParen) { int close = Lexer.Close(def, i + 1); seed = Number(def, i + 2); i = close; }
                }
                else if (tok.Is("PRIMARY")) { primary = true; i++; }
                else if (tok.Is("NOT") && i + 1 < def.Count && def[i + 1].Is("NULL")) { notNull = true; i++; }
                else if (tok.Is("DEFAULT"))
                {
                    var expression = new List<Tok>();
                    i++;
                    if (def[i].Kind == TokKind.LParen) { int close = Lexer.Close(def, i); expression = def.GetRange(i, close - i + 1); i = close; }
                    else
                    {
                        if (def[i].IsOp("-")) { expression.Add(def[i]); i++; }
                        expression.Add(def[i]);
                        if (i + 1 < def.Count && def[i + 1].Kind == TokKind.LParen) { int close = Lexer.Close(def, i + 1); expression.AddRange(def.GetRange(i + 1, close - i)); i = close; }
                    }
                    defaultSql = "(" + Lexer.Emit(translator.Rewrite(expression)) + ")";
                }
                else if (tok.Is("CONSTRAINT")) i++;
                else if (tok.Is("REFERENCES"))
                {
                    // Column-level REFERENCES and CHECK clauses, and COLLATE, are skipped. Foreign
                    // keys, check constraints and collations that SQL Server would apply are
                    // therefore not applied here.
                    i++;
                    if (i + 1 < def.Count && def[i + 1].Kind == TokKind.Dot) i += 2;
                    if (i + 1 < def.Count && def[i + 1].Kind == TokKind.LParen) i = Lexer.Close(def, i + 1);
                    while (i + 2 < def.Count && def[i + 1].Is("ON")) { i += 3; if (i < def.Count && def[i].IsAny("NULL", "DEFAULT", "ACTION")) { } }
                }
                else if (tok.Is("CHECK") && i + 1 < def.Count && def[i + 1].Kind == TokKind.LParen) i = Lexer.Close(def, i + 1);
                else if (tok.Is("COLLATE")) i++;
            }
            // An IDENTITY column always becomes an INTEGER PRIMARY KEY AUTOINCREMENT, whatever its
            // declared type and even without PRIMARY KEY in the T-SQL. In SQL Server, IDENTITY by
            // itself does not make a column a key.
            string sqlType = identity ? "INTEGER" : type.ToUpperInvariant().Replace("(MAX)", "");
            string sql = Lexer.Quote(column) + " " + sqlType;
            if (identity) sql += " PRIMARY KEY AUTOINCREMENT";
            else if (primary) sql += " PRIMARY KEY";
            if (notNull && !identity) sql += " NOT NULL";
            if (defaultSql != null) sql += " DEFAULT " + defaultSql;
            if (Catalog.IsTextType(type)) sql += " COLLATE NOCASE";
            return (sql, type, identity, primary, seed);
        }

        void CreateTable(string name, List<Tok> t, int open, Frame frame)
        {
            bool temp = name.StartsWith("#");
            int close = Lexer.Close(t, open);
            var defs = Lexer.SplitCommas(t.GetRange(open + 1, close - open - 1));
            var columns = new List<(string name, string sql, string type, bool identity, bool primary, long seed)>();
            var constraints = new List<string>();
            var primaryKeyColumns = new List<string>();
            foreach (List<Tok> def0 in defs)
            {
                List<Tok> def = def0;
                if (def.Count == 0) continue;
                if (def[0].Is("CONSTRAINT")) def = def.Skip(2).ToList();
                if (def[0].IsAny("PRIMARY", "UNIQUE"))
                {
                    int p = def.FindIndex(x => x.Kind == TokKind.LParen);
                    List<Tok> cols = def.GetRange(p + 1, Lexer.Close(def, p) - p - 1).Where(x => x.IsName && !x.IsAny("ASC", "DESC")).ToList();
                    if (def[0].Is("PRIMARY")) primaryKeyColumns = cols.Select(x => x.Text).ToList();
                    else constraints.Add("UNIQUE (" + string.Join(", ", cols.Select(x => Lexer.Quote(x.Text))) + ")");
                    continue;
                }
                // Table-level FOREIGN KEY and CHECK constraints and inline INDEX definitions are
                // dropped. SQL Server would enforce or build them.
                if (def[0].IsAny("FOREIGN", "CHECK", "INDEX")) continue;
                var c = ColumnDefinition(def);
                columns.Add((def[0].Text, c.sql, c.type, c.identity, c.primary, c.seed));
            }
            var identityColumn = columns.FirstOrDefault(c => c.identity);
            if (primaryKeyColumns.Count > 0)
            {
                bool samePrimary = identityColumn.name != null && primaryKeyColumns.Count == 1 && primaryKeyColumns[0].Equals(identityColumn.name, StringComparison.OrdinalIgnoreCase);
                if (!samePrimary)
                {
                    string list = string.Join(", ", primaryKeyColumns.Select(Lexer.Quote));
                    // SQLite allows one primary key, and the identity column already holds it, so
                    // a primary key on other columns becomes only a UNIQUE constraint. Unless
                    // those columns are NOT NULL, this admits NULLs that SQL Server's primary key
                    // rejects.
                    constraints.Insert(0, identityColumn.name != null ? "UNIQUE (" + list + ")" : "PRIMARY KEY (" + list + ")");
                }
            }
            string sql = "CREATE " + (temp ? "TEMP " : "") + "TABLE " + Lexer.Quote(name) + " (" + string.Join(", ", columns.Select(c => c.sql).Concat(constraints)) + ")";
            try { Exec(sql); }
            catch (SqliteException ex) when (ex.Message.Contains("already exists")) { throw new SqlError("There is already an object named '" + name + "' in the database.", 2714); }
            if (identityColumn.name != null && identityColumn.seed != 1)
                Exec("INSERT INTO sqlite_sequence(name, seq) VALUES(@n, @s)", ("@n", name), ("@s", identityColumn.seed - 1));
            BitTriggers(name, columns.Where(c => c.type.Equals("bit", StringComparison.OrdinalIgnoreCase)).Select(c => c.name).ToList(), temp);
            if (temp) tempColumns[name] = columns.Where(c => c.type != "").ToDictionary(c => c.name, c => c.type, StringComparer.OrdinalIgnoreCase);
            else
                foreach (var c in columns.Where(c => c.type != ""))
                    Exec("INSERT OR REPLACE INTO __tsql_columns(table_name, column_name, type_name) VALUES(@t, @c, @y)", ("@t", name), ("@c", c.name), ("@y", c.type));
        }

        /// <summary>Bit columns keep 1 and 0 even when given 'True' or 'False', as SQL Server converts them.</summary>
        void BitTriggers(string table, List<string> bitColumns, bool temp)
        {
            if (bitColumns.Count == 0) return;
            string sets = string.Join(", ", bitColumns.Select(c => Lexer.Quote(c) + " = CASE WHEN typeof(" + Lexer.Quote(c) + ") = 'text' THEN CASE lower(trim(" + Lexer.Quote(c) + ")) WHEN 'true' THEN 1 WHEN 'false' THEN 0 ELSE " + Lexer.Quote(c) + " END ELSE " + Lexer.Quote(c) + " END"));
            string when = string.Join(" OR ", bitColumns.Select(c => "typeof(NEW." + Lexer.Quote(c) + ") = 'text'"));
            foreach (string moment in new[] { "INSERT", "UPDATE" })
            {
                string trigger = Lexer.Quote(table + ".bit_" + moment.ToLowerInvariant());
                Exec("DROP TRIGGER IF EXISTS " + trigger);
                Exec("CREATE " + (temp ? "TEMP " : "") + "TRIGGER " + trigger + " AFTER " + moment + " ON " + Lexer.Quote(table) + " WHEN " + when +
                     " BEGIN UPDATE " + Lexer.Quote(table) + " SET " + sets + " WHERE rowid = NEW.rowid; END");
            }
        }

        void AlterTable(string name, List<Tok> t, int i, Frame frame)
        {
            if (t[i].Is("ADD"))
            {
                foreach (List<Tok> def in Lexer.SplitCommas(t.Skip(i + 1).ToList()))
                {
                    // Constraints and DEFAULT definitions added through ALTER TABLE ADD are
                    // skipped, though SQL Server would add them.
                    if (def.Count == 0 || def[0].IsAny("CONSTRAINT", "PRIMARY", "UNIQUE", "FOREIGN", "CHECK", "DEFAULT")) continue;
                    var c = ColumnDefinition(def);
                    Exec("ALTER TABLE " + Lexer.Quote(name) + " ADD COLUMN " + c.sql);
                    if (c.type.Equals("bit", StringComparison.OrdinalIgnoreCase))
                        BitTriggers(name, Scalar("SELECT group_concat(column_name, char(1)) FROM __tsql_columns WHERE table_name = @t AND type_name = 'bit' COLLATE NOCASE", ("@t", name)) is string all ? all.Split('\u0001').Append(def[0].Text).Distinct().ToList() : new List<string> { def[0].Text }, false);
                    if (c.type != "")
                        Exec("INSERT OR REPLACE INTO __tsql_columns(table_name, column_name, type_name) VALUES(@t, @c, @y)", ("@t", name), ("@c", def[0].Text), ("@y", c.type));
                }
                return;
            }
            if (t[i].Is("DROP") && t[i + 1].Is("COLUMN"))
            {
                foreach (List<Tok> part in Lexer.SplitCommas(t.Skip(i + 2).ToList()))
                {
                    string column = part.Last(x => x.IsName).Text;
                    Exec("ALTER TABLE " + Lexer.Quote(name) + " DROP COLUMN " + Lexer.Quote(column));
                    Exec("DELETE FROM __tsql_columns WHERE table_name = @t AND column_name = @c", ("@t", name), ("@c", column));
                }
                return;
            }
            if (t[i].Is("ALTER") && t[i + 1].Is("COLUMN"))
            {
                var c = ColumnDefinition(t.Skip(i + 2).ToList());
                // ALTER COLUMN only records the new type name. The SQLite column keeps its old
                // definition, so a changed NULL rule or default is not applied as it would be in
                // SQL Server.
                Exec("INSERT OR REPLACE INTO __tsql_columns(table_name, column_name, type_name) VALUES(@t, @c, @y)", ("@t", name), ("@c", t[i + 2].Text), ("@y", c.type));
                return;
            }
            // DROP CONSTRAINT, NOCHECK/CHECK CONSTRAINT, SET (...) change nothing in SQLite's file
        }
    }
}
