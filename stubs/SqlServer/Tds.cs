// Part of the SQL Server stand-in: the TDS 7.x protocol as System.Data.SqlClient speaks it
// (pre-login without encryption, login, SQL batches, RPC, transaction requests, attention).
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace SqlServer
{
    /// <summary>
    /// Serves one TCP client by reading TDS messages, putting them back together from their
    /// packets, and answering each with tokens that a fresh TdsWriter collects and Send splits into
    /// packets of the negotiated size. Login opens the Session through which every later batch, RPC
    /// and transaction request runs. A reset flag on the first packet of a later message resets
    /// that session before the message is handled. RpcReader turns RPC parameters into long,
    /// double, decimal, string, byte array, Guid or DateTime values, and TdsWriter writes result
    /// sets, output parameters, environment changes and errors back.
    /// </summary>
    public enum SqlType { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, Float, NVarChar, VarBinary, DateTime, Guid }

    public class ColumnInfo
    {
        public string Name;
        public SqlType Type;
        public byte Precision = 38, Scale = 0;
        public ColumnInfo(string name, SqlType type) { Name = name; Type = type; }
    }

    public class ResultSet
    {
        public List<ColumnInfo> Columns = new List<ColumnInfo>();
        public List<object[]> Rows = new List<object[]>();
    }

    /// <summary>An error that goes back to the client as a SQL error token.</summary>
    public class SqlError : Exception
    {
        public int Number;
        public SqlError(string message, int number = 50000) : base(message) { Number = number; }
    }

    /// <summary>What a batch or RPC produces, written as TDS tokens.</summary>
    public class TdsWriter
    {
        readonly MemoryStream buffer = new MemoryStream();
        public int ProcDepth;   // inside a procedure, statement completions are DONEINPROC
        public bool NoCount;

        void U8(int v) { buffer.WriteByte((byte)v); }
        void U16(int v) { U8(v & 0xFF); U8((v >> 8) & 0xFF); }
        void U32(uint v) { U16((int)(v & 0xFFFF)); U16((int)(v >> 16)); }
        void I32(int v) { U32((uint)v); }
        void U64(ulong v) { U32((uint)(v & 0xFFFFFFFF)); U32((uint)(v >> 32)); }
        void Bytes(byte[] b) { buffer.Write(b, 0, b.Length); }
        void BVarChar(string s) { s ??= ""; U8(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }
        void UsVarChar(string s) { s ??= ""; U16(s.Length); Bytes(Encoding.Unicode.GetBytes(s)); }

        /// <summary>
        /// The stub reports this one collation for every database and every string column, while
        /// SQL Server sends the collation that the database or column actually has.
        /// </summary>
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };

        public byte[] Take()
        {
            byte[] data = buffer.ToArray();
            buffer.SetLength(0);
            return data;
        }

        public void EnvChange(int type, string newValue, string oldValue)
        {
            byte[] n = Encoding.Unicode.GetBytes(newValue), o = Encoding.Unicode.GetBytes(oldValue);
            U8(0xE3); U16(1 + 1 + n.Length + 1 + o.Length); U8(type);
            U8(newValue.Length); Bytes(n); U8(oldValue.Length); Bytes(o);
        }

        public void EnvChangeBytes(int type, byte[] newValue, byte[] oldValue)
        {
            U8(0xE3); U16(1 + 1 + newValue.Length + 1 + oldValue.Length); U8(type);
            U8(newValue.Length); Bytes(newValue); U8(oldValue.Length); Bytes(oldValue);
        }

        public void LoginAck(uint tdsVersion)
        {
            // The product name and version bytes are fixed here, whereas SQL Server reports its
            // own version in the login acknowledgement.
            string prog = "Microsoft SQL Server";
            U8(0xAD); U16(1 + 4 + 1 + prog.Length * 2 + 4);
            U8(1);
            U8((int)(tdsVersion >> 24)); U8((int)(tdsVersion >> 16) & 0xFF); U8((int)(tdsVersion >> 8) & 0xFF); U8((int)tdsVersion & 0xFF);
            BVarChar(prog);
            U8(15); U8(0); U8(0x07); U8(0xD0);
        }

        public void Error(int number, string message, int severity = 16, bool info = false)
        {
            // Every error carries the same fixed server name, an empty procedure name, state 1 and
            // line number 1, while SQL Server sends its own server name and the state, procedure
            // and line that raised the error.
            string server = "CYVIVAN";
            U8(info ? 0xAB : 0xAA);
            U16(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4);
            I32(number); U8(1); U8(severity); UsVarChar(message); BVarChar(server); BVarChar(""); I32(1);
        }

        public void Done(int status, long rows, int token = 0xFD, int command = 0xC1)
        {
            // command: 0xC1 for a SELECT; SqlClient counts rows affected only from other commands
            U8(token); U16(status); U16(command); U64((ulong)rows);
        }

        /// <summary>A statement's completion inside a batch or procedure.</summary>
        public void StatementDone(long rows, bool hasCount, bool select = false)
        {
            int status = 0x01 | (hasCount && !NoCount ? 0x10 : 0);
            Done(status, rows, ProcDepth > 0 ? 0xFF : 0xFD, select ? 0xC1 : 0xC5);
        }

        public void ReturnStatus(int value) { U8(0x79); I32(value); }

        public void ReturnValue(int ordinal, string name, object value)
        {
            ColumnInfo column = new ColumnInfo(name, TypeOfValue(value));
            if (column.Type == SqlType.Decimal) { column.Precision = 38; column.Scale = DecimalScale((decimal)value); }
            U8(0xAC); U16(ordinal); BVarChar(name); U8(1); U32(0); U16(0x09);
            TypeInfo(column);
            Value(column, value);
        }

        public static byte DecimalScale(decimal d) => (byte)((decimal.GetBits(d)[3] >> 16) & 0xFF);

        public static SqlType TypeOfValue(object value)
        {
            switch (value)
            {
                case null: case DBNull _: return SqlType.NVarChar;
                case bool _: return SqlType.Bit;
                case byte _: return SqlType.TinyInt;
                case short _: return SqlType.SmallInt;
                case int _: return SqlType.Int;
                case long l: return l >= int.MinValue && l <= int.MaxValue ? SqlType.Int : SqlType.BigInt;
                case decimal _: return SqlType.Decimal;
                case double _: case float _: return SqlType.Float;
                case byte[] _: return SqlType.VarBinary;
                case DateTime _: return SqlType.DateTime;
                case Guid _: return SqlType.Guid;
                default: return SqlType.NVarChar;
            }
        }

        void TypeInfo(ColumnInfo column)
        {
            switch (column.Type)
            {
                case SqlType.TinyInt: U8(0x26); U8(1); break;
                case SqlType.SmallInt: U8(0x26); U8(2); break;
                case SqlType.Int: U8(0x26); U8(4); break;
                case SqlType.BigInt: U8(0x26); U8(8); break;
                case SqlType.Bit: U8(0x68); U8(1); break;
                case SqlType.Float: U8(0x6D); U8(8); break;
                case SqlType.DateTime: U8(0x6F); U8(8); break;
                case SqlType.Guid: U8(0x24); U8(16); break;
                case SqlType.Decimal: U8(0x6A); U8(17); U8(column.Precision); U8(column.Scale); break;
                case SqlType.NVarChar: U8(0xE7); U16(0xFFFF); Bytes(Collation); break;
                case SqlType.VarBinary: U8(0xA5); U16(0xFFFF); break;
            }
        }

        public void Columns(List<ColumnInfo> columns)
        {
            U8(0x81); U16(columns.Count);
            foreach (ColumnInfo column in columns)
            {
                U32(0); U16(0x09); // nullable, updatable unknown
                TypeInfo(column);
                BVarChar(column.Name);
            }
        }

        public void Row(List<ColumnInfo> columns, object[] row)
        {
            U8(0xD1);
            for (int i = 0; i < columns.Count; i++) Value(columns[i], row[i]);
        }

        public void ResultSet(ResultSet rs)
        {
            Columns(rs.Columns);
            foreach (object[] row in rs.Rows) Row(rs.Columns, row);
            StatementDone(rs.Rows.Count, true, true);
        }

        void Value(ColumnInfo column, object value)
        {
            bool isNull = value == null || value is DBNull;
            switch (column.Type)
            {
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    {
                        int size = column.Type == SqlType.TinyInt ? 1 : column.Type == SqlType.SmallInt ? 2 : column.Type == SqlType.Int ? 4 : 8;
                        if (isNull) { U8(0); break; }
                        long v = Convert.ToInt64(value);
                        U8(size);
                        for (int i = 0; i < size; i++) U8((int)(v >> (8 * i)) & 0xFF);
                        break;
                    }
                case SqlType.Bit:
                    if (isNull) U8(0); else { U8(1); U8(Convert.ToBoolean(value) ? 1 : 0); }
                    break;
                case SqlType.Float:
                    if (isNull) U8(0); else { U8(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(value))); }
                    break;
                case SqlType.DateTime:
                    {
                        if (isNull) { U8(0); break; }
                        DateTime d = (DateTime)value;
                        int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                        uint ticks = (uint)Math.Round((d - d.Date).TotalMilliseconds * 0.3);
                        U8(8); I32(days); U32(ticks);
                        break;
                    }
                case SqlType.Guid:
                    if (isNull) U8(0); else { U8(16); Bytes(((Guid)value).ToByteArray()); }
                    break;
                case SqlType.Decimal:
                    {
                        if (isNull) { U8(0); break; }
                        decimal d = Math.Round(Convert.ToDecimal(value), column.Scale);
                        U8(17);
                        U8(d >= 0 ? 1 : 0);
                        decimal scaled = Math.Abs(d) * Pow10(column.Scale);
                        scaled = decimal.Truncate(scaled);
                        int[] bits = decimal.GetBits(scaled);
                        I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                        break;
                    }
                case SqlType.NVarChar:
                    if (isNull) { U64(0xFFFFFFFFFFFFFFFF); break; }
                    Plp(Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture)));
                    break;
                case SqlType.VarBinary:
                    if (isNull) { U64(0xFFFFFFFFFFFFFFFF); break; }
                    Plp(value as byte[] ?? Encoding.UTF8.GetBytes(value.ToString()));
                    break;
            }
        }

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

        void Plp(byte[] data)
        {
            U64((ulong)data.Length);
            if (data.Length > 0) { U32((uint)data.Length); Bytes(data); }
            U32(0);
        }
    }

    /// <summary>One client connection: reads TDS messages and answers them.</summary>
    public class TdsConnection
    {
        readonly Server server;
        readonly TcpClient client;
        readonly NetworkStream stream;
        int packetSize = 4096;
        Session session;
        uint tdsVersion = 0x74000004;

        public TdsConnection(Server server, TcpClient client)
        {
            this.server = server;
            this.client = client;
            stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    int type;
                    byte[] message = ReadMessage(out type);
                    if (message == null) break;
                    switch (type)
                    {
                        case 0x12: PreLogin(message); break;
                        case 0x10: Login(message); break;
                        case 0x01: Batch(message); break;
                        case 0x03: Rpc(message); break;
                        case 0x0E: TransactionRequest(message); break;
                        case 0x06:
                            {
                                var writer = new TdsWriter();
                                writer.Done(0x20, 0);
                                Send(0x04, writer.Take());
                                break;
                            }
                        default: throw new IOException("unknown TDS packet type " + type);
                    }
                }
            }
            catch (IOException) { }
            catch (SocketException) { }
            catch (Exception ex) { Console.Error.WriteLine("connection ended: " + ex); }
            finally
            {
                session?.Dispose();
                client.Close();
            }
        }

        byte[] ReadMessage(out int type)
        {
            var message = new MemoryStream();
            type = 0;
            byte[] header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header, 8)) return null;
                type = header[0];
                // A pooled connection taken again: the client asks for a reset on its next request.
                if (first && session != null && (header[1] & 0x18) != 0) session.Reset((header[1] & 0x10) != 0);
                first = false;
                int length = (header[2] << 8) | header[3];
                byte[] body = new byte[length - 8];
                if (!ReadExactly(body, body.Length)) return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0) break;
            }
            return message.ToArray();
        }

        bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = stream.Read(buffer, read, count - read);
                if (n <= 0) return false;
                read += n;
            }
            return true;
        }

        void Send(int type, byte[] data)
        {
            int offset = 0, packetId = 1;
            int room = packetSize - 8;
            do
            {
                int n = Math.Min(room, data.Length - offset);
                bool last = offset + n >= data.Length;
                byte[] packet = new byte[n + 8];
                packet[0] = (byte)type;
                packet[1] = (byte)(last ? 1 : 0);
                packet[2] = (byte)((n + 8) >> 8);
                packet[3] = (byte)((n + 8) & 0xFF);
                // Bytes 4 and 5 stay zero, while SQL Server puts the session's process id there in
                // every packet it sends.
                packet[6] = (byte)(packetId++ & 0xFF);
                Buffer.BlockCopy(data, offset, packet, 8, n);
                stream.Write(packet, 0, packet.Length);
                offset += n;
            } while (offset < data.Length);
            stream.Flush();
        }

        void PreLogin(byte[] message)
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT (0: the instance matches), THREADID, MARS (off)
            var options = new List<(int token, byte[] data)>
            {
                (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }),
                (1, new byte[] { 2 }),
                (2, new byte[] { 0 }),
                (3, new byte[0]),
                (4, new byte[] { 0 }),
            };
            int offset = options.Count * 5 + 1;
            var head = new MemoryStream();
            var body = new MemoryStream();
            foreach (var option in options)
            {
                head.WriteByte((byte)option.token);
                head.WriteByte((byte)(offset >> 8)); head.WriteByte((byte)(offset & 0xFF));
                head.WriteByte((byte)(option.data.Length >> 8)); head.WriteByte((byte)(option.data.Length & 0xFF));
                body.Write(option.data, 0, option.data.Length);
                offset += option.data.Length;
            }
            head.WriteByte(0xFF);
            body.WriteTo(head);
            Send(0x04, head.ToArray());
        }

        static string LoginString(byte[] m, int at)
        {
            int offset = m[at] | (m[at + 1] << 8), length = m[at + 2] | (m[at + 3] << 8);
            return Encoding.Unicode.GetString(m, offset, length * 2);
        }

        void Login(byte[] m)
        {
            // TDS versions come little-endian in LOGIN7 and go back big-endian in LOGINACK.
            tdsVersion = (uint)((m[4] << 24) | (m[5] << 16) | (m[6] << 8) | m[7]);
            if (tdsVersion > 0x74000004 || tdsVersion < 0x71000001) tdsVersion = 0x74000004;
            int requested = BitConverter.ToInt32(m, 8);
            // The user name and password in the login record are never read, so every login with
            // an openable database succeeds, whereas SQL Server checks them and refuses a failed
            // login with error 18456.
            string database = LoginString(m, 68);
            var writer = new TdsWriter();
            try
            {
                if (database == "") database = "master";
                session = new Session(server, database);
            }
            catch (SqlError ex)
            {
                writer.Error(4060, ex.Message, 11);
                writer.Done(0x02, 0);
                Send(0x04, writer.Take());
                return;
            }
            writer.EnvChange(1, session.DatabaseName, "master");
            writer.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            writer.EnvChange(2, "us_english", "");
            if (requested >= 512 && requested <= 32767) packetSize = requested;
            writer.EnvChange(4, packetSize.ToString(), "4096");
            writer.LoginAck(tdsVersion);
            writer.Done(0, 0);
            Send(0x04, writer.Take());
        }

        static int SkipAllHeaders(byte[] m)
        {
            if (m.Length < 4) return 0;
            int total = BitConverter.ToInt32(m, 0);
            // TDS 7.2+ messages start with ALL_HEADERS; its length is at least 4 and less than the message.
            return total >= 4 && total <= m.Length ? total : 0;
        }

        void Batch(byte[] m)
        {
            int start = SkipAllHeaders(m);
            string sql = Encoding.Unicode.GetString(m, start, m.Length - start);
            var writer = new TdsWriter();
            try
            {
                session.ExecuteBatch(sql, writer);
                writer.Done(0, 0);
            }
            catch (Exception ex)
            {
                SqlError error = Session.AsSqlError(ex);
                writer.Error(error.Number, error.Message);
                writer.Done(0x02, 0);
            }
            Send(0x04, writer.Take());
        }

        void TransactionRequest(byte[] m)
        {
            int at = SkipAllHeaders(m);
            int request = BitConverter.ToUInt16(m, at);
            var writer = new TdsWriter();
            try
            {
                switch (request)
                {
                    case 5: session.BeginTransaction(writer); break;
                    case 7: session.CommitTransaction(writer); break;
                    case 8: session.RollbackTransaction(writer); break;
                    // Any other request still answers with plain success although nothing is done,
                    // while SQL Server carries out such requests, for example creating a save
                    // point.
                    default: break; // promote and save points are not used by the project
                }
                writer.Done(0, 0);
            }
            catch (Exception ex)
            {
                SqlError error = Session.AsSqlError(ex);
                writer.Error(error.Number, error.Message);
                writer.Done(0x02, 0);
            }
            Send(0x04, writer.Take());
        }

        void Rpc(byte[] m)
        {
            var reader = new RpcReader(m, SkipAllHeaders(m));
            var writer = new TdsWriter();
            bool failed = false;
            while (!reader.End && !failed)
            {
                RpcRequest request = reader.ReadRequest();
                try
                {
                    session.ExecuteRpc(request, writer);
                }
                catch (Exception ex)
                {
                    SqlError error = Session.AsSqlError(ex);
                    writer.Error(error.Number, error.Message);
                    writer.Done(0x02, 0, 0xFE);
                    failed = true;
                }
                if (!reader.End) reader.SkipBatchSeparator();
            }
            Send(0x04, writer.Take());
        }
    }

    public class RpcParameter
    {
        public string Name;
        public bool Output;
        public object Value;
        public SqlType Type;
    }

    public class RpcRequest
    {
        public string ProcName;
        public int ProcId;
        public List<RpcParameter> Parameters = new List<RpcParameter>();
    }

    /// <summary>Reads RPC requests and the values of their typed parameters.</summary>
    public class RpcReader
    {
        readonly byte[] m;
        int at;
        public RpcReader(byte[] message, int start) { m = message; at = start; }
        public bool End => at >= m.Length;

        int U8() => m[at++];
        int U16() { int v = m[at] | (m[at + 1] << 8); at += 2; return v; }
        int I32() { int v = BitConverter.ToInt32(m, at); at += 4; return v; }
        long I64() { long v = BitConverter.ToInt64(m, at); at += 8; return v; }
        byte[] Take(int n) { byte[] b = new byte[n]; Buffer.BlockCopy(m, at, b, 0, n); at += n; return b; }
        string BVarChar() { int n = U8(); string s = Encoding.Unicode.GetString(m, at, n * 2); at += n * 2; return s; }

        public void SkipBatchSeparator() { if (!End && (m[at] == 0xFF || m[at] == 0x80)) at++; }

        public RpcRequest ReadRequest()
        {
            var request = new RpcRequest();
            int nameLength = U16();
            if (nameLength == 0xFFFF) request.ProcId = U16();
            else { request.ProcName = Encoding.Unicode.GetString(m, at, nameLength * 2); at += nameLength * 2; }
            U16(); // option flags
            while (!End && m[at] != 0xFF && m[at] != 0x80)
            {
                var parameter = new RpcParameter();
                parameter.Name = BVarChar();
                parameter.Output = (U8() & 0x01) != 0;
                ReadTypedValue(parameter);
                request.Parameters.Add(parameter);
            }
            return request;
        }

        void ReadTypedValue(RpcParameter p)
        {
            int type = U8();
            switch (type)
            {
                case 0x26: // INTN
                    {
                        int max = U8(); int len = U8();
                        p.Type = max == 1 ? SqlType.TinyInt : max == 2 ? SqlType.SmallInt : max == 4 ? SqlType.Int : SqlType.BigInt;
                        if (len == 0) { p.Value = null; break; }
                        long v = len == 1 ? m[at] : len == 2 ? BitConverter.ToInt16(m, at) : len == 4 ? BitConverter.ToInt32(m, at) : BitConverter.ToInt64(m, at);
                        at += len; p.Value = v;
                        break;
                    }
                case 0x30: p.Type = SqlType.TinyInt; p.Value = (long)U8(); break;
                case 0x34: p.Type = SqlType.SmallInt; p.Value = (long)(short)U16(); break;
                case 0x38: p.Type = SqlType.Int; p.Value = (long)I32(); break;
                case 0x7F: p.Type = SqlType.BigInt; p.Value = I64(); break;
                case 0x32: p.Type = SqlType.Bit; p.Value = U8() != 0; break;
                case 0x68: { U8(); int len = U8(); p.Type = SqlType.Bit; p.Value = len == 0 ? null : (object)(U8() != 0); break; }
                case 0x6D: // FLTN
                    {
                        U8(); int len = U8(); p.Type = SqlType.Float;
                        if (len == 0) p.Value = null;
                        else if (len == 4) { p.Value = (double)BitConverter.ToSingle(m, at); at += 4; }
                        else { p.Value = BitConverter.ToDouble(m, at); at += 8; }
                        break;
                    }
                case 0x3E: p.Type = SqlType.Float; p.Value = BitConverter.ToDouble(m, at); at += 8; break;
                case 0x6E: // MONEYN
                    {
                        U8(); int len = U8(); p.Type = SqlType.Decimal;
                        if (len == 0) { p.Value = null; break; }
                        long raw = len == 4 ? I32() : ((long)I32() << 32) | (uint)I32();
                        p.Value = raw / 10000m;
                        break;
                    }
                case 0x6A: case 0x6C: // DECIMALN, NUMERICN
                    {
                        U8(); U8(); int scale = U8(); int len = U8(); p.Type = SqlType.Decimal;
                        if (len == 0) { p.Value = null; break; }
                        int sign = U8();
                        byte[] magnitude = Take(len - 1);
                        var bits = new int[4];
                        for (int i = 0; i < Math.Min(12, magnitude.Length); i++) bits[i / 4] |= magnitude[i] << (8 * (i % 4));
                        p.Value = new decimal(bits[0], bits[1], bits[2], sign == 0, (byte)scale);
                        break;
                    }
                case 0x6F: // DATETIMEN
                    {
                        U8(); int len = U8(); p.Type = SqlType.DateTime;
                        if (len == 0) { p.Value = null; break; }
                        if (len == 4) { int days = U16(); int minutes = U16(); p.Value = new DateTime(1900, 1, 1).AddDays(days).AddMinutes(minutes); }
                        else { int days = I32(); uint ticks = (uint)I32(); p.Value = new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3)); }
                        break;
                    }
                case 0x3D: { int days = I32(); uint ticks = (uint)I32(); p.Type = SqlType.DateTime; p.Value = new DateTime(1900, 1, 1).AddDays(days).AddMilliseconds(Math.Round(ticks / 0.3)); break; }
                case 0x28: // DATE
                    {
                        int len = U8(); p.Type = SqlType.DateTime;
                        if (len == 0) { p.Value = null; break; }
                        int days = m[at] | (m[at + 1] << 8) | (m[at + 2] << 16); at += 3;
                        p.Value = new DateTime(1, 1, 1).AddDays(days);
                        break;
                    }
                case 0x2A: case 0x29: case 0x2B: // DATETIME2, TIME, DATETIMEOFFSET
                    {
                        int scale = U8(); int len = U8(); p.Type = SqlType.DateTime;
                        if (len == 0) { p.Value = null; break; }
                        int timeLength = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long time = 0;
                        for (int i = 0; i < timeLength; i++) time |= (long)m[at + i] << (8 * i);
                        at += timeLength;
                        long ticks = time; for (int i = scale; i < 7; i++) ticks *= 10;
                        DateTime value = new DateTime(1, 1, 1);
                        if (type != 0x29) { int days = m[at] | (m[at + 1] << 8) | (m[at + 2] << 16); at += 3; value = value.AddDays(days); }
                        value = value.AddTicks(ticks);
                        if (type == 0x2B) { short offset = (short)U16(); value = value.AddMinutes(offset); }
                        p.Value = value;
                        break;
                    }
                case 0x24: // GUID
                    {
                        U8(); int len = U8(); p.Type = SqlType.Guid;
                        p.Value = len == 0 ? null : (object)new Guid(Take(16));
                        break;
                    }
                case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
                    {
                        int max = U16(); Take(5); p.Type = SqlType.NVarChar;
                        bool unicode = type == 0xE7 || type == 0xEF;
                        byte[] data = max == 0xFFFF ? ReadPlp() : ReadUShortLength();
                        p.Value = data == null ? null : unicode ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data);
                        break;
                    }
                case 0xA5: case 0xAD: // VARBINARY, BINARY
                    {
                        int max = U16(); p.Type = SqlType.VarBinary;
                        p.Value = max == 0xFFFF ? ReadPlp() : ReadUShortLength();
                        break;
                    }
                case 0x63: case 0x23: case 0x22: // NTEXT, TEXT, IMAGE
                    {
                        I32(); // max length
                        if (type != 0x22) Take(5);
                        // Parameters of these types carry no table name in RPC requests.
                        int len = I32();
                        byte[] data = len == -1 ? null : Take(len);
                        p.Type = type == 0x22 ? SqlType.VarBinary : SqlType.NVarChar;
                        p.Value = data == null ? null : type == 0x22 ? data : (object)(type == 0x63 ? Encoding.Unicode.GetString(data) : Encoding.Latin1.GetString(data));
                        break;
                    }
                case 0x1F: p.Type = SqlType.NVarChar; p.Value = null; break;
                default:
                    throw new SqlError("parameter type 0x" + type.ToString("X2") + " is not supported by the stand-in");
            }
        }

        byte[] ReadUShortLength()
        {
            int len = U16();
            return len == 0xFFFF ? null : Take(len);
        }

        byte[] ReadPlp()
        {
            ulong total = (ulong)I64();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var data = new MemoryStream();
            while (true)
            {
                int chunk = I32();
                if (chunk == 0) break;
                data.Write(m, at, chunk); at += chunk;
            }
            return data.ToArray();
        }
    }
}
