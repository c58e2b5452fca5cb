// Part of the SQL Server stand-in: rewrites one T-SQL statement's tokens into SQLite's dialect.
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    public class Translator
    {
        readonly Func<string, bool> isScalarFunction;
        readonly Func<string, (List<string> parameters, List<Tok> select)> inlineTableFunction;
        readonly Func<string, bool> isBitColumn;

        public Translator(Func<string, bool> isScalarFunction, Func<string, (List<string>, List<Tok>)> inlineTableFunction, Func<string, bool> isBitColumn)
        {
            this.isScalarFunction = isScalarFunction;
            this.inlineTableFunction = inlineTableFunction;
            this.isBitColumn = isBitColumn;
        }

        /// <summary>bit_column = 'True' compares with 1 (SQL Server converts the string to bit).</summary>
        List<Tok> RewriteBitLiterals(List<Tok> t)
        {
            var r = new List<Tok>(t);
            for (int i = 0; i < r.Count; i++)
            {
                if (r[i].Kind != TokKind.String) continue;
                bool isTrue = r[i].Text.Equals("True", StringComparison.OrdinalIgnoreCase), isFalse = r[i].Text.Equals("False", StringComparison.OrdinalIgnoreCase);
                if (!isTrue && !isFalse) continue;
                static bool Comparison(Tok x) => x.Kind == TokKind.Op && (x.Text == "=" || x.Text == "<>" || x.Text == "!=");
                bool bit = (i >= 2 && Comparison(r[i - 1]) && r[i - 2].IsName && isBitColumn(r[i - 2].Text))
                        || (i + 2 < r.Count && Comparison(r[i + 1]) && r[i + 2].IsName && !(i + 3 < r.Count && r[i + 3].Kind == TokKind.Dot) && isBitColumn(r[i + 2].Text));
                if (bit) r[i] = new Tok(TokKind.Number, isTrue ? "1" : "0");
            }
            return r;
        }

        static readonly Dictionary<string, string> FunctionNames = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["ISNULL"] = "ifnull", ["LEN"] = "tsql_len", ["DATALENGTH"] = "tsql_datalength", ["SUBSTRING"] = "tsql_substring",
            ["CHARINDEX"] = "tsql_charindex", ["LEFT"] = "tsql_left", ["RIGHT"] = "tsql_right", ["GETDATE"] = "tsql_getdate",
            ["SYSDATETIME"] = "tsql_getdate", ["GETUTCDATE"] = "tsql_getutcdate", ["YEAR"] = "tsql_year", ["MONTH"] = "tsql_month", ["DAY"] = "tsql_day",
            ["STR"] = "tsql_str", ["FORMAT"] = "tsql_format", ["ROUND"] = "tsql_round", ["FLOOR"] = "tsql_floor", ["CEILING"] = "tsql_ceiling",
            ["POWER"] = "tsql_power", ["SQRT"] = "tsql_sqrt", ["NEWID"] = "tsql_newid", ["SCOPE_IDENTITY"] = "tsql_identity",
            ["IDENT_CURRENT"] = "tsql_ident_current", ["COUNT_BIG"] = "count", ["SPACE"] = "tsql_space", ["REPLICATE"] = "tsql_replicate",
            ["STUFF"] = "tsql_stuff", ["REVERSE"] = "tsql_reverse", ["CONCAT"] = "tsql_concat", ["ISNUMERIC"] = "tsql_isnumeric",
            ["ISDATE"] = "tsql_isdate", ["DB_NAME"] = "tsql_db_name", ["OBJECT_ID"] = "tsql_object_id", ["DB_ID"] = "tsql_db_id",
            ["SIGN"] = "tsql_sign", ["EOMONTH"] = "tsql_eomonth", ["PATINDEX"] = "tsql_patindex", ["ASCII"] = "unicode", ["NCHAR"] = "char",
            ["STRING_AGG"] = "group_concat", ["ERROR_MESSAGE"] = "tsql_error_message", ["ERROR_NUMBER"] = "tsql_error_number",
            ["LOG"] = "tsql_log", ["EXP"] = "tsql_exp", ["PI"] = "tsql_pi", ["SUSER_SNAME"] = "tsql_user", ["USER_NAME"] = "tsql_user",
            ["HOST_NAME"] = "tsql_host", ["CURRENT_TIMESTAMP"] = "tsql_getdate",
        };

        static readonly Dictionary<string, string> SystemVariables = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase)
        {
            ["@@IDENTITY"] = "tsql_identity()", ["@@ROWCOUNT"] = "tsql_rowcount()", ["@@TRANCOUNT"] = "tsql_trancount()",
            ["@@ERROR"] = "tsql_error_number()", ["@@VERSION"] = "'Microsoft SQL Server stand-in (SQLite)'", ["@@SERVERNAME"] = "'CYVIVAN'",
            ["@@SPID"] = "1", ["@@FETCH_STATUS"] = "tsql_fetch_status()", ["@@DATEFIRST"] = "7",
        };

        static readonly HashSet<string> Boundaries = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","FROM","WHERE","AND","OR","NOT","ON","AS","THEN","ELSE","WHEN","CASE","END","BETWEEN","LIKE","IN","IS","SET",
            "VALUES","ORDER","GROUP","BY","HAVING","JOIN","INNER","LEFT","RIGHT","OUTER","CROSS","FULL","UNION","ALL","DISTINCT","INTO",
            "UPDATE","INSERT","DELETE","EXISTS","RETURN","IF","WHILE","DECLARE","PRINT","LIMIT","ESCAPE","DESC","ASC","WITH","EXCEPT",
            "INTERSECT","OFFSET","ROWS","FETCH","NEXT","ONLY","OUTPUT","PARTITION","COLLATE","NULL","TOP","PERCENT","TIES","USING","OVER"
        };

        /// <summary>Rewrites an expression or statement (tokens already without GO) for SQLite.</summary>
        public List<Tok> Rewrite(List<Tok> input)
        {
            List<Tok> t = new List<Tok>(input);
            t = RewriteBitLiterals(t);
            t = RewriteApply(t);
            t = StripSchemas(t);
            t = StripHints(t);
            t = RewriteFunctions(t);
            t = RewriteTop(t);
            t = RewritePlus(t);
            return t;
        }

        /// <summary>
        /// OUTER APPLY (SELECT a, b FROM ... WHERE correlated) x: SQLite has no APPLY, so each use of
        /// x.a (or of a alone) becomes the correlated scalar subquery (SELECT a FROM ... LIMIT 1).
        /// That is what APPLY gives when the inner query finds at most one row, as the project's do.
        /// A name right after ")" is an alias (iif(jam is null,0,jam) jam) and stays.
        /// </summary>
        static List<Tok> RewriteApply(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == TokKind.LParen)
                {
                    int close = Lexer.Close(t, i);
                    r.Add(t[i]); r.AddRange(RewriteApply(t.GetRange(i + 1, close - i - 1))); r.Add(t[close]);
                    i = close;
                    continue;
                }
                r.Add(t[i]);
            }
            while (true)
            {
                int at = -1, depth = 0;
                for (int i = 0; i + 2 < r.Count; i++)
                {
                    if (r[i].Kind == TokKind.LParen) depth++;
                    else if (r[i].Kind == TokKind.RParen) depth--;
                    else if (depth == 0 && r[i].IsAny("OUTER", "CROSS") && r[i + 1].Is("APPLY") && r[i + 2].Kind == TokKind.LParen) { at = i; break; }
                }
                if (at < 0) return r;
                int closeAt = Lexer.Close(r, at + 2);
                int aliasAt = closeAt + 1;
                if (aliasAt < r.Count && r[aliasAt].Is("AS")) aliasAt++;
                string alias = aliasAt < r.Count && r[aliasAt].IsName ? r[aliasAt].Text : null;
                List<Tok> inner = r.GetRange(at + 3, closeAt - at - 3);
                r.RemoveRange(at, (alias != null ? aliasAt : closeAt) - at + 1);
                // the inner select list and the rest of the inner query
                int start = 1;
                while (start < inner.Count && inner[start].IsAny("DISTINCT", "ALL")) start++;
                if (start < inner.Count && inner[start].Is("TOP"))
                {
                    start++;
                    start = inner[start].Kind == TokKind.LParen ? Lexer.Close(inner, start) + 1 : start + 1;
                }
                int from = -1; depth = 0;
                for (int i = start; i < inner.Count; i++)
                {
                    if (inner[i].Kind == TokKind.LParen) depth++;
                    else if (inner[i].Kind == TokKind.RParen) depth--;
                    else if (depth == 0 && inner[i].Is("FROM")) { from = i; break; }
                }
                List<Tok> rest = from < 0 ? new List<Tok>() : inner.Skip(from).ToList();
                var columns = new Dictionary<string, List<Tok>>(StringComparer.OrdinalIgnoreCase);
                foreach (List<Tok> item in Lexer.SplitCommas(inner.GetRange(start, (from < 0 ? inner.Count : from) - start)))
                {
                    if (item.Count == 0) continue;
                    List<Tok> expression = item;
                    string name = item[^1].IsName ? item[^1].Text : null;
                    if (item.Count >= 3 && item[^2].Is("AS")) expression = item.Take(item.Count - 2).ToList();
                    else if (item.Count >= 2 && item[^1].IsName && item[^2].IsName) expression = item.Take(item.Count - 1).ToList();
                    if (name != null) columns[name] = expression;
                }
                var result = new List<Tok>();
                int level = 0;
                for (int i = 0; i < r.Count; i++)
                {
                    if (r[i].Kind == TokKind.LParen) level++;
                    else if (r[i].Kind == TokKind.RParen) level--;
                    List<Tok> expression = null;
                    int skip = 0;
                    if (alias != null && r[i].IsName && r[i].Text.Equals(alias, StringComparison.OrdinalIgnoreCase) && i + 2 < r.Count && r[i + 1].Kind == TokKind.Dot && columns.TryGetValue(r[i + 2].Text, out expression)) skip = 2;
                    else if (r[i].IsName && columns.TryGetValue(r[i].Text, out List<Tok> e) && !(i > 0 && (r[i - 1].Kind == TokKind.Dot || r[i - 1].Kind == TokKind.RParen || r[i - 1].Is("AS"))) && !(i + 1 < r.Count && (r[i + 1].Kind == TokKind.Dot || r[i + 1].Kind == TokKind.LParen)))
                        expression = e;
                    if (expression == null) { result.Add(r[i]); continue; }
                    result.Add(new Tok(TokKind.LParen, "("));
                    result.Add(Tok.Word("SELECT"));
                    result.AddRange(expression);
                    result.AddRange(rest);
                    result.Add(Tok.Word("LIMIT")); result.Add(new Tok(TokKind.Number, "1"));
                    result.Add(new Tok(TokKind.RParen, ")"));
                    // a bare column keeps its name in the result
                    int next = i + skip + 1;
                    if (level == 0 && i > 0 && (r[i - 1].IsAny("SELECT", "DISTINCT") || r[i - 1].Kind == TokKind.Comma) && (next >= r.Count || r[next].Kind == TokKind.Comma || r[next].Is("FROM")))
                    { result.Add(Tok.Word("AS")); result.Add(new Tok(TokKind.Quoted, r[i + skip].Text)); }
                    i += skip;
                }
                r = result;
            }
        }

        static bool IsSchemaName(Tok t) => t.IsName && t.Text.Equals("dbo", StringComparison.OrdinalIgnoreCase);

        List<Tok> StripSchemas(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                // master.sys.databases: the database's name goes
                if (t[i].IsName && i + 3 < t.Count && t[i + 1].Kind == TokKind.Dot && t[i + 2].IsName && t[i + 3].Kind == TokKind.Dot && !(i > 0 && t[i - 1].Kind == TokKind.Dot)
                    && (t[i + 2].Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || t[i + 2].Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)) && i + 4 < t.Count && t[i + 4].IsName)
                {
                    string schema = t[i + 2].Text.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys" : "INFORMATION_SCHEMA";
                    r.Add(new Tok(TokKind.Quoted, schema + "." + (schema == "sys" ? t[i + 4].Text.ToLowerInvariant() : t[i + 4].Text.ToUpperInvariant())));
                    i += 4;
                    continue;
                }
                // sys.objects, INFORMATION_SCHEMA.TABLES: views of the session's catalog
                if (t[i].IsName && (t[i].Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || t[i].Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase))
                    && i + 2 < t.Count && t[i + 1].Kind == TokKind.Dot && t[i + 2].IsName && !(i > 0 && t[i - 1].Kind == TokKind.Dot))
                {
                    string schema = t[i].Text.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys" : "INFORMATION_SCHEMA";
                    r.Add(new Tok(TokKind.Quoted, schema + "." + (schema == "sys" ? t[i + 2].Text.ToLowerInvariant() : t[i + 2].Text.ToUpperInvariant())));
                    i += 2;
                    continue;
                }
                // db.dbo.name, db..name
                if (t[i].IsName && i + 2 < t.Count && t[i + 1].Kind == TokKind.Dot && (t[i + 2].Kind == TokKind.Dot || (IsSchemaName(t[i + 2]) && i + 3 < t.Count && t[i + 3].Kind == TokKind.Dot))
                    && !(i > 0 && t[i - 1].Kind == TokKind.Dot))
                {
                    i += t[i + 2].Kind == TokKind.Dot ? 2 : 3;
                    continue;
                }
                // FROM [dbo.]inline_function(arguments) -> FROM (its SELECT with the arguments in place)
                {
                    int nameAt = IsSchemaName(t[i]) && i + 2 < t.Count && t[i + 1].Kind == TokKind.Dot ? i + 2 : i;
                    if (i > 0 && t[i - 1].IsAny("FROM", "JOIN", "APPLY") && t[nameAt].IsName && nameAt + 1 < t.Count && t[nameAt + 1].Kind == TokKind.LParen)
                    {
                        var (parameters, select) = inlineTableFunction(t[nameAt].Text);
                        if (select != null)
                        {
                            int close = Lexer.Close(t, nameAt + 1);
                            List<List<Tok>> args = close == nameAt + 2 ? new List<List<Tok>>() : Lexer.SplitCommas(t.GetRange(nameAt + 2, close - nameAt - 2));
                            r.Add(new Tok(TokKind.LParen, "("));
                            foreach (Tok x in select)
                            {
                                int k = x.Kind == TokKind.Variable ? parameters.FindIndex(p => p.Equals(x.Text, StringComparison.OrdinalIgnoreCase)) : -1;
                                if (k >= 0 && k < args.Count) { r.Add(new Tok(TokKind.LParen, "(")); r.AddRange(args[k]); r.Add(new Tok(TokKind.RParen, ")")); }
                                else r.Add(x);
                            }
                            r.Add(new Tok(TokKind.RParen, ")"));
                            bool aliased = close + 1 < t.Count && (t[close + 1].Is("AS") || (t[close + 1].IsName && !Boundaries.Contains(t[close + 1].Text) && !t[close + 1].IsAny("INNER", "JOIN", "LEFT", "CROSS", "OUTER")));
                            if (!aliased) r.Add(new Tok(TokKind.Quoted, t[nameAt].Text));
                            i = close;
                            continue;
                        }
                    }
                }
                if (IsSchemaName(t[i]) && i + 1 < t.Count && t[i + 1].Kind == TokKind.Dot && !(i > 0 && t[i - 1].Kind == TokKind.Dot))
                {
                    // dbo.fn( is a call of a scalar function of the schema.
                    if (i + 3 < t.Count && t[i + 2].IsName && t[i + 3].Kind == TokKind.LParen && isScalarFunction(t[i + 2].Text))
                    {
                        r.Add(Tok.Word("tsql_udf"));
                        r.Add(t[i + 3]);
                        r.Add(Tok.Str(t[i + 2].Text));
                        if (t[i + 4].Kind != TokKind.RParen) r.Add(new Tok(TokKind.Comma, ","));
                        i += 3;
                        continue;
                    }
                    i++;
                    continue;
                }
                r.Add(t[i]);
            }
            return r;
        }

        static List<Tok> StripHints(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Is("WITH") && i + 1 < t.Count && t[i + 1].Kind == TokKind.LParen)
                {
                    int close = Lexer.Close(t, i + 1);
                    bool hint = close > i + 2 && t[i + 2].IsAny("NOLOCK", "ROWLOCK", "UPDLOCK", "HOLDLOCK", "READPAST", "TABLOCK", "TABLOCKX", "XLOCK", "PAGLOCK", "READCOMMITTED", "READUNCOMMITTED", "REPEATABLEREAD", "SERIALIZABLE", "NOWAIT", "INDEX", "PAD_INDEX", "STATISTICS_NORECOMPUTE", "IGNORE_DUP_KEY", "ALLOW_ROW_LOCKS", "ALLOW_PAGE_LOCKS", "FILLFACTOR", "OPTIMIZE_FOR_SEQUENTIAL_KEY", "DATA_COMPRESSION");
                    if (hint) { i = close; continue; }
                }
                if (t[i].Kind == TokKind.LParen && i + 2 < t.Count && t[i + 1].IsAny("NOLOCK") && t[i + 2].Kind == TokKind.RParen) { i += 2; continue; }
                r.Add(t[i]);
            }
            return r;
        }

        List<Tok> RewriteFunctions(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                Tok tok = t[i];
                bool call = i + 1 < t.Count && t[i + 1].Kind == TokKind.LParen && !(i > 0 && t[i - 1].Kind == TokKind.Dot);
                if (tok.Kind == TokKind.Variable && tok.Text.StartsWith("@@"))
                {
                    if (SystemVariables.TryGetValue(tok.Text, out string replacement)) { r.AddRange(Lexer.Tokenize(replacement)); continue; }
                    throw new SqlError("Unknown system variable " + tok.Text, 137);
                }
                if (tok.Is("NEXT") && i + 3 < t.Count && t[i + 1].Is("VALUE") && t[i + 2].Is("FOR"))
                {
                    int j = i + 3;
                    if (IsSchemaName(t[j]) && t[j + 1].Kind == TokKind.Dot) j += 2;
                    r.Add(Tok.Word("tsql_nextval")); r.Add(new Tok(TokKind.LParen, "(")); r.Add(Tok.Str(t[j].Text)); r.Add(new Tok(TokKind.RParen, ")"));
                    i = j;
                    continue;
                }
                if (tok.Is("CURRENT_TIMESTAMP") && !call) { r.AddRange(Lexer.Tokenize("tsql_getdate()")); continue; }
                if (call && tok.Kind == TokKind.Word)
                {
                    int close = Lexer.Close(t, i + 1);
                    List<Tok> inner = t.GetRange(i + 2, close - i - 2);
                    if (tok.IsAny("CONVERT", "TRY_CONVERT"))
                    {
                        List<List<Tok>> args = Lexer.SplitCommas(inner);
                        var args2 = new List<List<Tok>> { new List<Tok> { Tok.Str(Lexer.EmitTSql(args[0]).Replace(" ", "")) } };
                        args2.AddRange(args.Skip(1).Select(RewriteFunctions));
                        r.AddRange(Call(tok.Is("CONVERT") ? "tsql_convert" : "tsql_try_convert", args2));
                        i = close; continue;
                    }
                    if (tok.IsAny("CAST", "TRY_CAST"))
                    {
                        int depth = 0, asAt = -1;
                        for (int k = 0; k < inner.Count; k++)
                        {
                            if (inner[k].Kind == TokKind.LParen) depth++;
                            else if (inner[k].Kind == TokKind.RParen) depth--;
                            else if (depth == 0 && inner[k].Is("AS")) asAt = k;
                        }
                        var args2 = new List<List<Tok>>
                        {
                            new List<Tok> { Tok.Str(Lexer.EmitTSql(inner.Skip(asAt + 1)).Replace(" ", "")) },
                            RewriteFunctions(inner.Take(asAt).ToList())
                        };
                        r.AddRange(Call(tok.Is("CAST") ? "tsql_convert" : "tsql_try_convert", args2));
                        i = close; continue;
                    }
                    if (tok.IsAny("DATEADD", "DATEDIFF", "DATEPART", "DATENAME"))
                    {
                        List<List<Tok>> args = Lexer.SplitCommas(inner);
                        var args2 = new List<List<Tok>> { new List<Tok> { Tok.Str(args[0][0].Text) } };
                        args2.AddRange(args.Skip(1).Select(RewriteFunctions));
                        r.AddRange(Call("tsql_" + tok.Text.ToLowerInvariant(), args2));
                        i = close; continue;
                    }
                    if (tok.IsAny("IIF"))
                    {
                        r.Add(Tok.Word("iif")); continue;
                    }
                    if (FunctionNames.TryGetValue(tok.Text, out string name)) { r.Add(Tok.Word(name)); continue; }
                }
                r.Add(tok);
            }
            return r;
        }

        static List<Tok> Call(string name, List<List<Tok>> args)
        {
            var r = new List<Tok> { Tok.Word(name), new Tok(TokKind.LParen, "(") };
            for (int i = 0; i < args.Count; i++)
            {
                if (i > 0) r.Add(new Tok(TokKind.Comma, ","));
                r.AddRange(args[i]);
            }
            r.Add(new Tok(TokKind.RParen, ")"));
            return r;
        }

        /// <summary>TOP n (or TOP (n)) becomes LIMIT n at the end of the same level.</summary>
        static List<Tok> RewriteTop(List<Tok> t)
        {
            var r = new List<Tok>();
            List<Tok> limit = null;
            int partStart = 0;
            bool compound = false;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == TokKind.LParen)
                {
                    int close = Lexer.Close(t, i);
                    r.Add(t[i]);
                    r.AddRange(RewriteTop(t.GetRange(i + 1, close - i - 1)));
                    r.Add(t[close]);
                    i = close;
                    continue;
                }
                if (t[i].Is("TOP") && i > 0 && (t[i - 1].IsAny("SELECT", "DISTINCT", "ALL")) && i + 1 < t.Count)
                {
                    if (t[i + 1].Kind == TokKind.LParen)
                    {
                        int close = Lexer.Close(t, i + 1);
                        limit = t.GetRange(i + 1, close - i);
                        i = close;
                    }
                    else { limit = new List<Tok> { t[i + 1] }; i++; }
                    if (i + 1 < t.Count && t[i + 1].Is("PERCENT")) i++;
                    if (i + 2 < t.Count && t[i + 1].Is("WITH") && t[i + 2].Is("TIES")) i += 2;
                    continue;
                }
                if (t[i].IsAny("UNION", "EXCEPT", "INTERSECT"))
                {
                    // A TOP before UNION limits only its own SELECT: wrap that part.
                    if (limit != null) WrapLimited(r, partStart, limit);
                    limit = null;
                    compound = true;
                    r.Add(t[i]);
                    if (i + 1 < t.Count && t[i + 1].Is("ALL")) r.Add(t[++i]);
                    partStart = r.Count;
                    continue;
                }
                r.Add(t[i]);
            }
            if (limit != null && compound) WrapLimited(r, partStart, limit);
            else if (limit != null) { r.Add(Tok.Word("LIMIT")); r.AddRange(limit); }
            return r;
        }

        /// <summary>r[start..] becomes SELECT * FROM (r[start..] LIMIT n), so that a part of a
        /// compound SELECT keeps its own limit.</summary>
        static void WrapLimited(List<Tok> r, int start, List<Tok> limit)
        {
            var part = r.GetRange(start, r.Count - start);
            r.RemoveRange(start, r.Count - start);
            r.Add(Tok.Word("SELECT")); r.Add(new Tok(TokKind.Op, "*")); r.Add(Tok.Word("FROM"));
            r.Add(new Tok(TokKind.LParen, "("));
            r.AddRange(part);
            r.Add(Tok.Word("LIMIT")); r.AddRange(limit);
            r.Add(new Tok(TokKind.RParen, ")"));
        }

        /// <summary>
        /// T-SQL's + joins strings and adds numbers; SQLite's + only adds. Each binary + becomes
        /// tsql_add(a, b), which looks at the values when the statement runs.
        /// </summary>
        public static List<Tok> RewritePlus(List<Tok> t)
        {
            // First rewrite inside parentheses and CASE ... END.
            var atoms = new List<List<Tok>>();
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].Kind == TokKind.LParen)
                {
                    int close = Lexer.Close(t, i);
                    var atom = new List<Tok> { t[i] };
                    atom.AddRange(RewritePlus(t.GetRange(i + 1, close - i - 1)));
                    atom.Add(t[close]);
                    // a function name and its arguments are one operand
                    if (atoms.Count > 0 && atoms[^1].Count >= 1 && IsCallName(atoms[^1]))
                        atoms[^1].AddRange(atom);
                    else atoms.Add(atom);
                    i = close;
                    continue;
                }
                if (t[i].Is("CASE"))
                {
                    int depth = 0, end = i;
                    for (int k = i; k < t.Count; k++)
                    {
                        if (t[k].Kind == TokKind.LParen) { k = Lexer.Close(t, k); continue; }
                        if (t[k].Is("CASE")) depth++;
                        else if (t[k].Is("END")) { depth--; if (depth == 0) { end = k; break; } }
                    }
                    var atom = new List<Tok> { t[i] };
                    atom.AddRange(RewritePlus(t.GetRange(i + 1, end - i - 1)));
                    atom.Add(t[end]);
                    atoms.Add(atom);
                    i = end;
                    continue;
                }
                atoms.Add(new List<Tok> { t[i] });
            }
            // Then split into segments at boundaries, and terms at binary + and -.
            var result = new List<Tok>();
            var segment = new List<List<Tok>>();
            foreach (List<Tok> atom in atoms)
            {
                if (IsBoundary(atom)) { result.AddRange(Fold(segment)); segment.Clear(); result.AddRange(atom); }
                else segment.Add(atom);
            }
            result.AddRange(Fold(segment));
            return result;
        }

        static bool IsCallName(List<Tok> atom)
        {
            Tok last = atom[^1];
            if (atom.Count == 1 && last.Kind == TokKind.Word && !Boundaries.Contains(last.Text)) return true;
            if (atom.Count == 1 && last.Kind == TokKind.Word && last.IsAny("LEFT", "RIGHT")) return true;
            return false;
        }

        static bool IsBoundary(List<Tok> atom)
        {
            if (atom.Count != 1) return false;
            Tok t = atom[0];
            if (t.Kind == TokKind.Comma || t.Kind == TokKind.Semi) return true;
            if (t.Kind == TokKind.Op && (t.Text == "=" || t.Text == "<" || t.Text == ">" || t.Text == "<=" || t.Text == ">=" || t.Text == "<>" || t.Text == "!=" || t.Text == "!<" || t.Text == "!>" || t.Text == "+=" || t.Text == "-=" || t.Text == "*=" || t.Text == "/=")) return true;
            return t.Kind == TokKind.Word && Boundaries.Contains(t.Text);
        }

        static bool IsOperator(List<Tok> atom) => atom.Count == 1 && atom[0].Kind == TokKind.Op;

        static List<Tok> Fold(List<List<Tok>> segment)
        {
            var terms = new List<List<Tok>>();
            var ops = new List<string>();
            var current = new List<Tok>();
            bool previousIsOperand = false;
            bool anyPlus = false;
            foreach (List<Tok> atom in segment)
            {
                if (IsOperator(atom) && (atom[0].Text == "+" || atom[0].Text == "-") && previousIsOperand)
                {
                    terms.Add(current); ops.Add(atom[0].Text); current = new List<Tok>();
                    if (atom[0].Text == "+") anyPlus = true;
                    previousIsOperand = false;
                    continue;
                }
                current.AddRange(atom);
                previousIsOperand = !IsOperator(atom);
            }
            terms.Add(current);
            if (!anyPlus) return segment.SelectMany(a => a).ToList();
            List<Tok> acc = terms[0];
            for (int k = 0; k < ops.Count; k++)
            {
                var next = new List<Tok>();
                if (ops[k] == "+")
                {
                    next.Add(Tok.Word("tsql_add")); next.Add(new Tok(TokKind.LParen, "("));
                    next.AddRange(acc); next.Add(new Tok(TokKind.Comma, ",")); next.AddRange(terms[k + 1]);
                    next.Add(new Tok(TokKind.RParen, ")"));
                }
                else
                {
                    next.Add(new Tok(TokKind.LParen, "(")); next.AddRange(acc); next.Add(new Tok(TokKind.RParen, ")"));
                    next.Add(new Tok(TokKind.Op, "-")); next.AddRange(terms[k + 1]);
                }
                acc = next;
            }
            return acc;
        }
    }
}
