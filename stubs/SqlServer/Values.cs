// Part of the SQL Server stand-in: T-SQL types and conversions, and the functions that the
// rewritten SQL calls inside SQLite (tsql_add, tsql_convert, dates, strings).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace SqlServer
{
    public static class Catalog
    {
        public const string MetaTables =
            "CREATE TABLE IF NOT EXISTS __tsql_columns(table_name TEXT COLLATE NOCASE, column_name TEXT COLLATE NOCASE, type_name TEXT, PRIMARY KEY(table_name, column_name));" +
            "CREATE TABLE IF NOT EXISTS __tsql_modules(name TEXT PRIMARY KEY COLLATE NOCASE, kind TEXT, definition TEXT);" +
            "CREATE TABLE IF NOT EXISTS __tsql_sequences(name TEXT PRIMARY KEY COLLATE NOCASE, next_value INTEGER, increment INTEGER);" +
            "CREATE TABLE IF NOT EXISTS __tsql_jobs(name TEXT PRIMARY KEY COLLATE NOCASE, created TEXT);" +
            "CREATE TABLE IF NOT EXISTS __tsql_agent(procedure_name TEXT, arguments TEXT, called TEXT);";

        public const string SystemViews =
            "CREATE TEMP VIEW \"sys.databases\" AS SELECT value AS name, key + 1 AS database_id, 0 AS state FROM json_each(tsql_databases());" +
            "CREATE TEMP VIEW \"sysdatabases\" AS SELECT value AS name, key + 1 AS dbid FROM json_each(tsql_databases());" +
            "CREATE TEMP VIEW \"sys.objects\" AS SELECT name, rowid AS object_id, CASE type WHEN 'table' THEN 'U' WHEN 'view' THEN 'V' ELSE 'X' END AS type FROM main.sqlite_master WHERE type IN ('table','view') AND name NOT LIKE '\\_\\_tsql%' ESCAPE '\\' AND name NOT LIKE 'sqlite%' " +
            "UNION ALL SELECT name, 1000000 + rowid, kind FROM __tsql_modules UNION ALL SELECT name, 2000000 + rowid, 'SO' FROM __tsql_sequences;" +
            "CREATE TEMP VIEW \"sys.tables\" AS SELECT name, object_id FROM \"sys.objects\" WHERE type = 'U';" +
            "CREATE TEMP VIEW \"sys.views\" AS SELECT name, object_id FROM \"sys.objects\" WHERE type = 'V';" +
            "CREATE TEMP VIEW \"sys.procedures\" AS SELECT name, object_id FROM \"sys.objects\" WHERE type = 'P';" +
            "CREATE TEMP VIEW \"sys.sequences\" AS SELECT name, object_id, next_value AS current_value FROM __tsql_sequences JOIN \"sys.objects\" USING(name);" +
            "CREATE TEMP VIEW \"INFORMATION_SCHEMA.TABLES\" AS SELECT name AS TABLE_NAME, 'dbo' AS TABLE_SCHEMA, CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM \"sys.objects\" WHERE type IN ('U','V');" +
            "CREATE TEMP VIEW \"INFORMATION_SCHEMA.COLUMNS\" AS SELECT table_name AS TABLE_NAME, column_name AS COLUMN_NAME, type_name AS DATA_TYPE FROM __tsql_columns;";

        public static ColumnInfo MapType(string name, string typeName)
        {
            string t = (typeName ?? "").ToLowerInvariant().Replace(" ", "");
            string bare = t.Contains('(') ? t.Substring(0, t.IndexOf('(')) : t;
            var column = new ColumnInfo(name, SqlType.NVarChar);
            switch (bare)
            {
                case "int": column.Type = SqlType.Int; break;
                case "bigint": column.Type = SqlType.BigInt; break;
                case "smallint": column.Type = SqlType.SmallInt; break;
                case "tinyint": column.Type = SqlType.TinyInt; break;
                case "bit": column.Type = SqlType.Bit; break;
                case "float": case "real": column.Type = SqlType.Float; break;
                case "money": column.Type = SqlType.Decimal; column.Precision = 19; column.Scale = 4; break;
                case "smallmoney": column.Type = SqlType.Decimal; column.Precision = 10; column.Scale = 4; break;
                case "decimal": case "numeric":
                    {
                        column.Type = SqlType.Decimal; column.Precision = 18; column.Scale = 0;
                        Match m = Regex.Match(t, @"\((\d+)(?:,(\d+))?\)");
                        if (m.Success) { column.Precision = byte.Parse(m.Groups[1].Value); if (m.Groups[2].Success) column.Scale = byte.Parse(m.Groups[2].Value); }
                        break;
                    }
                case "datetime": case "smalldatetime": case "date": case "datetime2": case "datetimeoffset": column.Type = SqlType.DateTime; break;
                case "uniqueidentifier": column.Type = SqlType.Guid; break;
                case "varbinary": case "binary": case "image": case "timestamp": case "rowversion": column.Type = SqlType.VarBinary; break;
                default: column.Type = SqlType.NVarChar; break;
            }
            return column;
        }

        public static bool IsTextType(string typeName)
        {
            string t = typeName.ToLowerInvariant();
            return t.Contains("char") || t.Contains("text") || t == "sysname" || t == "xml";
        }
    }

    public static class Values
    {
        public static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
        public const string DateFormat = "yyyy-MM-dd HH:mm:ss.fff";

        public static bool IsNull(object v) => v == null || v is DBNull;

        /// <summary>A value as SQLite holds it: long, double, string, byte[] or null.</summary>
        public static object ToSqlite(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case bool b: return b ? 1L : 0L;
                case byte x: return (long)x;
                case short x: return (long)x;
                case int x: return (long)x;
                case long x: return x;
                case decimal d: return d == decimal.Truncate(d) && Math.Abs(d) < 1e18m ? (object)(long)d : (double)d;
                case float f: return (double)f;
                case double d: return d;
                case DateTime dt: return dt.ToString(DateFormat, Inv);
                case Guid g: return g.ToString().ToUpperInvariant();
                case byte[] b: return b;
                default: return Convert.ToString(v, Inv);
            }
        }

        public static bool TryNumber(object v, out object number)
        {
            number = null;
            switch (v)
            {
                case long _: case double _: number = v; return true;
                case string s:
                    s = s.Trim();
                    if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) { number = l; return true; }
                    if (double.TryParse(s, NumberStyles.Float, Inv, out double d)) { number = d; return true; }
                    return false;
                default: return false;
            }
        }

        public static string Text(object v)
        {
            switch (v)
            {
                case null: case DBNull _: return null;
                case double d: return d.ToString("0.############", Inv);
                case byte[] b: return Encoding.Unicode.GetString(b);
                default: return Convert.ToString(v, Inv);
            }
        }

        public static object Add(object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return null;
            if (a is byte[] ba && b is byte[] bb) return ba.Concat(bb).ToArray();
            if (a is string sa && b is string sb) return sa + sb;
            if (TryNumber(a, out object na) && TryNumber(b, out object nb))
            {
                if (na is long la && nb is long lb)
                {
                    // SQL Server raises an arithmetic overflow error when an integer sum leaves
                    // its type. This stub instead returns the sum as a double, so
                    // 9223372036854775807 + 1 comes back as about 9.22e18.
                    try { return checked(la + lb); } catch (OverflowException) { return (double)la + lb; }
                }
                return Convert.ToDouble(na, Inv) + Convert.ToDouble(nb, Inv);
            }
            return Text(a) + Text(b);
        }

        static readonly string[] DateFormats =
        {
            "yyyy-MM-dd HH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss", "yyyy-MM-dd HH:mm", "yyyy-MM-dd", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss", "yyyyMMdd",
            "yyyy-MM-ddTHH:mm:ss", "yyyy-MM-ddTHH:mm:ss.fff", "yyyy-MM-dd HH:mm:ss.fffffff", "MM/dd/yyyy", "MM/dd/yyyy HH:mm:ss", "HH:mm:ss", "HH:mm"
        };

        public static bool TryDate(object v, out DateTime date)
        {
            date = default;
            if (v is string s)
            {
                s = s.Trim();
                return DateTime.TryParseExact(s, DateFormats, Inv, DateTimeStyles.None, out date) || DateTime.TryParse(s, Inv, DateTimeStyles.None, out date);
            }
            if (v is long || v is double) { date = new DateTime(1900, 1, 1).AddDays(Convert.ToDouble(v, Inv)); return true; }
            return false;
        }

        public static DateTime Date(object v)
        {
            if (TryDate(v, out DateTime d)) return d;
            throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
        }

        static string BareType(string type, out int length, out int scale)
        {
            string t = type.ToLowerInvariant().Replace(" ", "");
            length = -1; scale = 0;
            int p = t.IndexOf('(');
            if (p < 0) return t;
            string args = t.Substring(p + 1).TrimEnd(')');
            string[] parts = args.Split(',');
            if (parts[0] != "max") int.TryParse(parts[0], out length);
            if (parts.Length > 1) int.TryParse(parts[1], out scale);
            return t.Substring(0, p);
        }

        /// <summary>CONVERT/CAST: a value (SQLite form) to the named T-SQL type (SQLite form).</summary>
        public static object Convert2(string type, object v, long style = 0, bool tryOnly = false)
        {
            if (IsNull(v)) return null;
            string bare = BareType(type, out int length, out int scale);
            try
            {
                switch (bare)
                {
                    case "int": case "bigint": case "smallint": case "tinyint":
                        {
                            // The target's range is never checked. SQL Server fails CAST(300 AS
                            // tinyint) with an arithmetic overflow, while this stub returns 300,
                            // and smallint and int take any long too.
                            if (v is long) return v;
                            if (v is double d) return (long)Math.Truncate(d);
                            string s = Text(v).Trim();
                            if (s == "") return 0L;
                            if (long.TryParse(s, NumberStyles.AllowLeadingSign, Inv, out long l)) return l;
                            throw new SqlError("Conversion failed when converting the nvarchar value '" + s + "' to data type " + bare + ".", 245);
                        }
                    case "bit":
                        {
                            if (v is long l) return l != 0 ? 1L : 0L;
                            if (v is double d) return d != 0 ? 1L : 0L;
                            string s = Text(v).Trim();
                            if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return 1L;
                            if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return 0L;
                            if (TryNumber(s, out object n)) return Convert.ToDouble(n, Inv) != 0 ? 1L : 0L;
                            throw new SqlError("Conversion failed when converting the nvarchar value '" + s + "' to data type bit.", 245);
                        }
                    case "decimal": case "numeric": case "money": case "smallmoney": case "float": case "real":
                        {
                            object n;
                            if (v is long || v is double) n = v;
                            else if (!TryNumber(Text(v), out n))
                                throw new SqlError("Error converting data type nvarchar to " + bare + ".", 8114);
                            if (bare == "float" || bare == "real") return Convert.ToDouble(n, Inv);
                            // Only the scale is applied. SQL Server fails a value with more
                            // integer digits than the precision allows, such as 12345 cast to
                            // decimal(3,0), but this stub returns it.
                            int digits = bare.EndsWith("money") ? 4 : scale;
                            if (n is long) return n;
                            double r = Math.Round((double)n, digits, MidpointRounding.AwayFromZero);
                            return r == Math.Truncate(r) && Math.Abs(r) < 1e18 ? (object)(long)r : r;
                        }
                    case "nvarchar": case "varchar": case "nchar": case "char": case "ntext": case "text": case "sysname": case "xml":
                        {
                            string s;
                            if (style != 0 && v is string && TryDate(v, out DateTime dt)) s = DateStyle(dt, style);
                            else s = Text(v);
                            if (length > 0 && s.Length > length) s = s.Substring(0, length);
                            if (length < 0 && type.IndexOf('(') < 0 && s.Length > 30) s = s.Substring(0, 30);
                            return s;
                        }
                    // SQL Server keeps up to seven fractional digits for datetime2 and
                    // datetimeoffset, an offset for datetimeoffset, and whole minutes for
                    // smalldatetime. This stub writes all four with three digits, no offset and
                    // seconds kept.
                    case "datetime": case "smalldatetime": case "datetime2": case "datetimeoffset":
                        return Date(v).ToString(DateFormat, Inv);
                    case "date":
                        return Date(v).ToString("yyyy-MM-dd", Inv);
                    // SQL Server's time type keeps fractional seconds, seven digits by default.
                    // This stub drops them.
                    case "time":
                        return Date(v).ToString("HH:mm:ss", Inv);
                    case "uniqueidentifier":
                        return Guid.Parse(Text(v)).ToString().ToUpperInvariant();
                    case "varbinary": case "binary": case "image":
                        return v is byte[] ? v : Encoding.Unicode.GetBytes(Text(v));
                    default:
                        throw new SqlError("Type " + type + " is not a defined system type.", 243);
                }
            }
            catch (SqlError) when (tryOnly) { return null; }
            catch (FormatException) when (tryOnly) { return null; }
        }

        static string DateStyle(DateTime d, long style)
        {
            switch (style)
            {
                case 101: return d.ToString("MM/dd/yyyy", Inv);
                case 103: return d.ToString("dd/MM/yyyy", Inv);
                case 108: return d.ToString("HH:mm:ss", Inv);
                case 111: return d.ToString("yyyy/MM/dd", Inv);
                case 112: return d.ToString("yyyyMMdd", Inv);
                case 23: return d.ToString("yyyy-MM-dd", Inv);
                case 20: case 120: return d.ToString("yyyy-MM-dd HH:mm:ss", Inv);
                case 21: case 121: return d.ToString(DateFormat, Inv);
                case 126: return d.ToString("yyyy-MM-ddTHH:mm:ss.fff", Inv);
                // SQL Server writes styles not listed here in their own layouts, such as 104 as
                // dd.mm.yyyy. Here they all fall back to the yyyy-MM-dd HH:mm:ss.fff form.
                default: return d.ToString(DateFormat, Inv);
            }
        }

        public static object DateAdd(string part, object n, object date)
        {
            if (IsNull(n) || IsNull(date)) return null;
            DateTime d = Date(date);
            double k = Convert.ToDouble(TryNumber(n, out object x) ? x : 0, Inv);
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": d = d.AddYears((int)k); break;
                case "month": case "mm": case "m": d = d.AddMonths((int)k); break;
                case "day": case "dd": case "d": case "dayofyear": case "dy": case "y": case "weekday": case "dw": d = d.AddDays((int)k); break;
                case "week": case "wk": case "ww": d = d.AddDays(7 * (int)k); break;
                case "hour": case "hh": d = d.AddHours((int)k); break;
                case "minute": case "mi": case "n": d = d.AddMinutes((int)k); break;
                case "second": case "ss": case "s": d = d.AddSeconds((int)k); break;
                case "millisecond": case "ms": d = d.AddMilliseconds((int)k); break;
                // SQL Server also accepts quarter (qq, q). This stub rejects it with error 155.
                default: throw new SqlError("'" + part + "' is not a recognized dateadd option.", 155);
            }
            return d.ToString(DateFormat, Inv);
        }

        public static object DateDiff(string part, object a, object b)
        {
            if (IsNull(a) || IsNull(b)) return null;
            DateTime x = Date(a), y = Date(b);
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return (long)(y.Year - x.Year);
                case "month": case "mm": case "m": return (long)((y.Year - x.Year) * 12 + y.Month - x.Month);
                case "day": case "dd": case "d": return (long)(y.Date - x.Date).TotalDays;
                case "week": case "wk": case "ww": return (long)Math.Floor((y.Date - x.Date).TotalDays / 7);
                // SQL Server counts unit boundaries crossed, so 10:59 to 11:00 is one hour. This
                // stub floors the elapsed time and gives 0, and likewise for minutes and seconds.
                // Weeks here are whole seven-day spans, not Sunday boundaries.
                case "hour": case "hh": return (long)Math.Floor((y - x).TotalHours);
                case "minute": case "mi": case "n": return (long)Math.Floor((y - x).TotalMinutes);
                case "second": case "ss": case "s": return (long)Math.Floor((y - x).TotalSeconds);
                case "millisecond": case "ms": return (long)(y - x).TotalMilliseconds;
                default: throw new SqlError("'" + part + "' is not a recognized datediff option.", 155);
            }
        }

        public static object DatePart(string part, object date)
        {
            if (IsNull(date)) return null;
            DateTime d = Date(date);
            switch (part.ToLowerInvariant())
            {
                case "year": case "yy": case "yyyy": return (long)d.Year;
                case "month": case "mm": case "m": return (long)d.Month;
                case "day": case "dd": case "d": return (long)d.Day;
                case "dayofyear": case "dy": case "y": return (long)d.DayOfYear;
                // Days are always numbered Sunday = 1 to Saturday = 7, as SQL Server does under
                // SET DATEFIRST 7. This stub has no setting that moves the numbering.
                case "weekday": case "dw": return (long)d.DayOfWeek + 1;
                case "hour": case "hh": return (long)d.Hour;
                case "minute": case "mi": case "n": return (long)d.Minute;
                case "second": case "ss": case "s": return (long)d.Second;
                case "millisecond": case "ms": return (long)d.Millisecond;
                // SQL Server's DATEPART also takes week and quarter. Both fail here with error
                // 155.
                default: throw new SqlError("'" + part + "' is not a recognized datepart option.", 155);
            }
        }

        /// <summary>A value from SQLite in the form the client gets for the column's type.</summary>
        public static object ToClient(ColumnInfo column, object v)
        {
            if (IsNull(v)) return null;
            switch (column.Type)
            {
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    if (v is long) return v;
                    if (v is double d) return (long)Math.Truncate(d);
                    return Convert2("bigint", v);
                case SqlType.Bit: return (long)Convert2("bit", v) != 0;
                case SqlType.Float: return Convert.ToDouble(v is string ? Convert2("float", v) : v, Inv);
                case SqlType.Decimal:
                    {
                        object n = v is string ? Convert2("float", v) : v;
                        return n is long l ? (decimal)l : (decimal)(double)n;
                    }
                case SqlType.DateTime: return Date(v);
                case SqlType.Guid: return v is byte[] b && b.Length == 16 ? new Guid(b) : Guid.Parse(Text(v));
                case SqlType.VarBinary: return v is byte[] ? v : Encoding.Unicode.GetBytes(Text(v));
                default: return Text(v);
            }
        }
    }
}
