// Part of the SQL Server stand-in: splits a T-SQL batch or procedure body into statements and
// control flow (BEGIN/END, IF/ELSE, WHILE, TRY/CATCH, BREAK, CONTINUE, RETURN).
using System;
using System.Collections.Generic;
using System.Linq;

namespace SqlServer
{
    public class Stmt
    {
        public string Kind;            // SQL, IF, WHILE, BLOCK, TRY, BREAK, CONTINUE, RETURN
        public List<Tok> Tokens = new List<Tok>();
        public Stmt Then, Else;
        public List<Stmt> Body = new List<Stmt>(), Catch = new List<Stmt>();
    }

    public class Parser
    {
        readonly List<Tok> t;
        int pos;

        static readonly HashSet<string> Starts = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","ELSE","WHILE","BEGIN","END","EXEC","EXECUTE","RETURN","CREATE",
            "DROP","ALTER","TRUNCATE","USE","PRINT","WITH","BREAK","CONTINUE","RAISERROR","THROW","COMMIT","ROLLBACK","SAVE","MERGE",
            "GOTO","WAITFOR","OPEN","FETCH","CLOSE","DEALLOCATE","GRANT","DBCC","BACKUP","RESTORE","CHECKPOINT"
        };

        public Parser(List<Tok> tokens) { t = tokens; }

        public static List<Stmt> Parse(List<Tok> tokens)
        {
            var parser = new Parser(tokens);
            var list = new List<Stmt>();
            while (true)
            {
                parser.SkipSemis();
                if (parser.pos >= tokens.Count) break;
                list.Add(parser.ParseOne());
            }
            return list;
        }

        void SkipSemis() { while (pos < t.Count && t[pos].Kind == TokKind.Semi) pos++; }
        Tok Peek(int k = 0) => pos + k < t.Count ? t[pos + k] : null;

        Stmt ParseOne()
        {
            SkipSemis();
            Tok tok = Peek();
            if (tok == null) throw new SqlError("Incorrect syntax near the end of the batch.", 102);
            if (tok.Is("BEGIN"))
            {
                Tok next = Peek(1);
                if (next != null && next.IsAny("TRAN", "TRANSACTION", "DISTRIBUTED")) return Generic();
                if (next != null && next.Is("TRY"))
                {
                    pos += 2;
                    var s = new Stmt { Kind = "TRY" };
                    s.Body = ParseUntilEnd();
                    pos++; // END
                    if (Peek() != null && Peek().Is("TRY")) pos++;
                    SkipSemis();
                    // A TRY block with no CATCH block after it is accepted here, while SQL Server
                    // rejects that as a syntax error.
                    if (Peek() != null && Peek().Is("BEGIN") && Peek(1) != null && Peek(1).Is("CATCH"))
                    {
                        pos += 2;
                        s.Catch = ParseUntilEnd();
                        pos++;
                        if (Peek() != null && Peek().Is("CATCH")) pos++;
                    }
                    return s;
                }
                pos++;
                var block = new Stmt { Kind = "BLOCK", Body = ParseUntilEnd() };
                pos++; // END
                return block;
            }
            if (tok.IsAny("IF", "WHILE"))
            {
                pos++;
                var s = new Stmt { Kind = tok.Text.ToUpperInvariant(), Tokens = Condition() };
                s.Then = ParseOne();
                int save = pos;
                SkipSemis();
                if (s.Kind == "IF" && Peek() != null && Peek().Is("ELSE")) { pos++; s.Else = ParseOne(); }
                else pos = save;
                return s;
            }
            if (tok.IsAny("BREAK", "CONTINUE")) { pos++; return new Stmt { Kind = tok.Text.ToUpperInvariant() }; }
            if (tok.Is("RETURN"))
            {
                pos++;
                var s = new Stmt { Kind = "RETURN" };
                Tok next = Peek();
                if (next != null && next.Kind != TokKind.Semi && !(next.Kind == TokKind.Word && Starts.Contains(next.Text))) s.Tokens = Condition();
                return s;
            }
            // A label such as retry: becomes an empty block here, so no GOTO can reach it, while
            // on SQL Server the label marks the place that GOTO jumps to.
            if (tok.Kind == TokKind.Word && Peek(1) != null && Peek(1).IsOp(":") && !Starts.Contains(tok.Text)) { pos += 2; return new Stmt { Kind = "BLOCK" }; }
            return Generic();
        }

        List<Stmt> ParseUntilEnd()
        {
            var list = new List<Stmt>();
            while (true)
            {
                SkipSemis();
                if (pos >= t.Count) throw new SqlError("Incorrect syntax: missing END.", 102);
                if (Peek().Is("END")) return list;
                list.Add(ParseOne());
            }
        }

        /// <summary>Tokens of a condition or expression up to the next statement.</summary>
        List<Tok> Condition()
        {
            var r = new List<Tok>();
            int depth = 0, caseDepth = 0;
            while (pos < t.Count)
            {
                Tok tok = t[pos];
                if (tok.Kind == TokKind.LParen) depth++;
                else if (tok.Kind == TokKind.RParen) depth--;
                else if (depth == 0)
                {
                    if (tok.Kind == TokKind.Semi) break;
                    if (tok.Is("CASE")) caseDepth++;
                    else if (tok.Is("END") && caseDepth > 0) caseDepth--;
                    else if (caseDepth == 0 && tok.Kind == TokKind.Word && Starts.Contains(tok.Text) && r.Count > 0) break;
                }
                r.Add(tok);
                pos++;
            }
            return r;
        }

        Stmt Generic()
        {
            var s = new Stmt { Kind = "SQL" };
            Tok first = t[pos];
            string main = first.Text.ToUpperInvariant();
            bool cte = first.Is("WITH");
            bool seenBody = false, seenSet = false;
            s.Tokens.Add(first);
            pos++;
            int depth = 0, caseDepth = 0;
            while (pos < t.Count)
            {
                Tok tok = t[pos];
                Tok prev = s.Tokens[^1];
                if (tok.Kind == TokKind.LParen) depth++;
                else if (tok.Kind == TokKind.RParen) depth--;
                else if (depth == 0)
                {
                    if (tok.Kind == TokKind.Semi) { pos++; break; }
                    if (tok.Kind == TokKind.Word)
                    {
                        if (tok.Is("VALUES") && main == "INSERT") seenBody = true;
                        if (tok.Is("CASE")) caseDepth++;
                        else if (tok.Is("END")) { if (caseDepth > 0) caseDepth--; else break; }
                        else if (tok.Is("ELSE")) { if (caseDepth == 0) break; }
                        else if (Starts.Contains(tok.Text) && !Continues(tok, prev, ref main, cte, ref seenBody, ref seenSet)) break;
                    }
                }
                s.Tokens.Add(tok);
                pos++;
            }
            return s;
        }

        bool Continues(Tok tok, Tok prev, ref string main, bool cte, ref bool seenBody, ref bool seenSet)
        {
            string w = tok.Text.ToUpperInvariant();
            if (cte && !seenBody && (w == "SELECT" || w == "INSERT" || w == "UPDATE" || w == "DELETE" || w == "MERGE") && prev.Kind == TokKind.RParen)
            { main = w; seenBody = true; return true; }
            switch (w)
            {
                case "SELECT":
                    if (prev.IsAny("UNION", "ALL", "EXCEPT", "INTERSECT", "AS")) return true;
                    if (main == "INSERT" && !seenBody) { seenBody = true; return true; }
                    if (main == "CREATE" || main == "ALTER") return true;
                    if (main == "DECLARE" && prev.Is("FOR")) return true;
                    return false;
                case "SET":
                    if (main == "UPDATE" && !seenSet) { seenSet = true; return true; }
                    if (main == "ALTER" || prev.Is("DELETE") || prev.Is("UPDATE")) return true;
                    if (main == "MERGE") return true;
                    return false;
                case "EXEC": case "EXECUTE":
                    if (main == "INSERT" && !seenBody) { seenBody = true; return true; }
                    return false;
                case "INSERT": case "UPDATE": case "DELETE":
                    if (prev.Is("ON") || prev.Is("THEN") || main == "MERGE") return true;
                    return false;
                case "IF":
                    return Peek(1) != null && Peek(1).Is("EXISTS") && prev.IsAny("TABLE", "PROC", "PROCEDURE", "VIEW", "FUNCTION", "SEQUENCE", "INDEX", "DATABASE", "TYPE", "TRIGGER");
                case "ROLLBACK":
                    return prev.Is("WITH");
                case "WITH":
                    {
                        Tok n1 = Peek(1), n2 = Peek(2);
                        bool isCte = n1 != null && n1.IsName && n2 != null && (n2.Is("AS") || n2.Kind == TokKind.LParen);
                        return !isCte;
                    }
                case "FETCH":
                    return prev.IsAny("ROWS", "ROW");
                case "OPEN": case "CLOSE":
                    return true;
                default:
                    return false;
            }
        }
    }
}
