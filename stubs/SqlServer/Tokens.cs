// Part of the SQL Server stand-in: splits T-SQL text into tokens and writes tokens back as SQLite text.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace SqlServer
{
    public enum TokKind { Word, Quoted, String, Number, Variable, Op, LParen, RParen, Comma, Semi, Dot, Binary }

    public class Tok
    {
        public TokKind Kind;
        public string Text;
        public bool SpaceBefore = true;
        public Tok(TokKind kind, string text) { Kind = kind; Text = text; }
        public bool Is(string word) => Kind == TokKind.Word && string.Equals(Text, word, StringComparison.OrdinalIgnoreCase);
        public bool IsAny(params string[] words) => Kind == TokKind.Word && words.Any(w => string.Equals(Text, w, StringComparison.OrdinalIgnoreCase));
        public bool IsOp(string op) => Kind == TokKind.Op && Text == op;
        public bool IsName => Kind == TokKind.Word || Kind == TokKind.Quoted;
        public override string ToString() => Text;
        public static Tok Word(string text) => new Tok(TokKind.Word, text);
        public static Tok Str(string text) => new Tok(TokKind.String, text);
    }

    public static class Lexer
    {
        public static List<Tok> Tokenize(string sql)
        {
            var tokens = new List<Tok>();
            int i = 0, n = sql.Length;
            bool space = true;
            while (i < n)
            {
                char c = sql[i];
                if (char.IsWhiteSpace(c)) { i++; space = true; continue; }
                if (c == '-' && i + 1 < n && sql[i + 1] == '-') { while (i < n && sql[i] != '\n') i++; space = true; continue; }
                if (c == '/' && i + 1 < n && sql[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (sql[i] == '/' && i + 1 < n && sql[i + 1] == '*') { depth++; i += 2; }
                        else if (sql[i] == '*' && i + 1 < n && sql[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    space = true; continue;
                }
                Tok tok;
                if (c == '\'' || ((c == 'N' || c == 'n') && i + 1 < n && sql[i + 1] == '\''))
                {
                    if (c != '\'') i++;
                    var sb = new StringBuilder();
                    i++;
                    // A string with no closing quote ends quietly at the end of the text here,
                    // while SQL Server reports an unclosed quotation mark.
                    while (i < n)
                    {
                        if (sql[i] == '\'')
                        {
                            if (i + 1 < n && sql[i + 1] == '\'') { sb.Append('\''); i += 2; continue; }
                            i++; break;
                        }
                        sb.Append(sql[i++]);
                    }
                    tok = new Tok(TokKind.String, sb.ToString());
                }
                else if (c == '[')
                {
                    int end = sql.IndexOf(']', i + 1);
                    while (end >= 0 && end + 1 < n && sql[end + 1] == ']') end = sql.IndexOf(']', end + 2);
                    // An unclosed [ name runs to the end of the text here instead of causing the
                    // syntax error SQL Server gives.
                    if (end < 0) end = n;
                    tok = new Tok(TokKind.Quoted, sql.Substring(i + 1, end - i - 1).Replace("]]", "]"));
                    i = end + 1;
                }
                else if (c == '"')
                {
                    // A doubled quote inside a double-quoted name ends the name here, where SQL
                    // Server with QUOTED_IDENTIFIER on reads it as one quote; with
                    // QUOTED_IDENTIFIER off SQL Server reads "..." as a string, which this stub
                    // never does.
                    int end = sql.IndexOf('"', i + 1);
                    if (end < 0) end = n;
                    tok = new Tok(TokKind.Quoted, sql.Substring(i + 1, end - i - 1));
                    i = end + 1;
                }
                else if (c == '0' && i + 1 < n && (sql[i + 1] == 'x' || sql[i + 1] == 'X'))
                {
                    int start = i; i += 2;
                    while (i < n && Uri.IsHexDigit(sql[i])) i++;
                    tok = new Tok(TokKind.Binary, sql.Substring(start + 2, i - start - 2));
                }
                else if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(sql[i + 1])))
                {
                    int start = i;
                    while (i < n && (char.IsDigit(sql[i]) || sql[i] == '.')) i++;
                    if (i < n && (sql[i] == 'e' || sql[i] == 'E') && i + 1 < n && (char.IsDigit(sql[i + 1]) || sql[i + 1] == '-' || sql[i + 1] == '+'))
                    {
                        i += 2;
                        while (i < n && char.IsDigit(sql[i])) i++;
                    }
                    tok = new Tok(TokKind.Number, sql.Substring(start, i - start));
                }
                else if (c == '@' || c == '#' || char.IsLetter(c) || c == '_')
                {
                    int start = i;
                    i++;
                    while (i < n && (char.IsLetterOrDigit(sql[i]) || sql[i] == '_' || sql[i] == '@' || sql[i] == '#' || sql[i] == '$')) i++;
                    string text = sql.Substring(start, i - start);
                    if (c == '@') tok = new Tok(TokKind.Variable, text);
                    else if (c == '#') tok = new Tok(TokKind.Quoted, text);
                    else tok = new Tok(TokKind.Word, text);
                }
                else if (c == '(') { tok = new Tok(TokKind.LParen, "("); i++; }
                else if (c == ')') { tok = new Tok(TokKind.RParen, ")"); i++; }
                else if (c == ',') { tok = new Tok(TokKind.Comma, ","); i++; }
                else if (c == ';') { tok = new Tok(TokKind.Semi, ";"); i++; }
                else if (c == '.') { tok = new Tok(TokKind.Dot, "."); i++; }
                else
                {
                    // Signs not listed here, $ among them, become one-character operators, so a
                    // money constant such as $5 is not read as one number the way SQL Server reads
                    // it.
                    string two = i + 1 < n ? sql.Substring(i, 2) : "";
                    if (two == "<=" || two == ">=" || two == "<>" || two == "!=" || two == "!<" || two == "!>" || two == "+=" || two == "-=" || two == "*=" || two == "/=" || two == "||")
                    { tok = new Tok(TokKind.Op, two); i += 2; }
                    else { tok = new Tok(TokKind.Op, c.ToString()); i++; }
                }
                tok.SpaceBefore = space;
                space = false;
                tokens.Add(tok);
            }
            return tokens;
        }

        public static string Quote(string name) => "\"" + name.Replace("\"", "\"\"") + "\"";

        public static string Emit(IEnumerable<Tok> tokens)
        {
            var sb = new StringBuilder();
            foreach (Tok t in tokens)
            {
                if (sb.Length > 0) sb.Append(' ');
                switch (t.Kind)
                {
                    case TokKind.String: sb.Append('\'').Append(t.Text.Replace("'", "''")).Append('\''); break;
                    case TokKind.Quoted: sb.Append(Quote(t.Text)); break;
                    case TokKind.Binary: sb.Append("X'").Append(t.Text.Length % 2 == 1 ? "0" + t.Text : t.Text).Append('\''); break;
                    default: sb.Append(t.Text); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Text close to the original, for storing module definitions and dynamic SQL.</summary>
        public static string EmitTSql(IEnumerable<Tok> tokens)
        {
            var sb = new StringBuilder();
            foreach (Tok t in tokens)
            {
                if (sb.Length > 0) sb.Append(' ');
                switch (t.Kind)
                {
                    case TokKind.String: sb.Append("N'").Append(t.Text.Replace("'", "''")).Append('\''); break;
                    case TokKind.Quoted: sb.Append(t.Text.StartsWith("#") ? t.Text : "[" + t.Text.Replace("]", "]]") + "]"); break;
                    case TokKind.Binary: sb.Append("0x").Append(t.Text); break;
                    default: sb.Append(t.Text); break;
                }
            }
            return sb.ToString();
        }

        /// <summary>Index of the parenthesis that closes the one at <paramref name="open"/>.</summary>
        public static int Close(List<Tok> t, int open)
        {
            int depth = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].Kind == TokKind.LParen) depth++;
                else if (t[i].Kind == TokKind.RParen) { depth--; if (depth == 0) return i; }
            }
            throw new SqlError("Incorrect syntax: missing ')'", 102);
        }

        /// <summary>Splits the tokens at top-level commas.</summary>
        public static List<List<Tok>> SplitCommas(List<Tok> t)
        {
            var parts = new List<List<Tok>>();
            var current = new List<Tok>();
            int depth = 0;
            foreach (Tok tok in t)
            {
                if (tok.Kind == TokKind.LParen) depth++;
                if (tok.Kind == TokKind.RParen) depth--;
                if (tok.Kind == TokKind.Comma && depth == 0) { parts.Add(current); current = new List<Tok>(); continue; }
                current.Add(tok);
            }
            parts.Add(current);
            return parts;
        }
    }
}
