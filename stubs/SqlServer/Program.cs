// A stand-in for Microsoft SQL Server, written so the TAS_App data layer can run on this machine.
// It is not SQL Server: it speaks the part of TDS that Mono's SqlClient uses (prelogin and login
// without TLS, SQL batches, sp_executesql RPCs, transaction begin/commit/rollback) and hands every
// statement to SQLite, rewriting only the T-SQL that SQLite lacks.
// Usage: dotnet run --project stubs/SqlServer -- PORT DBFILE SCHEMA
using System.Globalization;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
string connectionString = new SqliteConnectionStringBuilder { DataSource = args[1], ForeignKeys = true }.ToString();
if (!File.Exists(args[1]))
{
    using var db = new SqliteConnection(connectionString);
    db.Open();
    using var create = db.CreateCommand();
    create.CommandText = Session.Rewrite(File.ReadAllText(args[2]));
    create.ExecuteNonQuery();
}
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine($"SQL Server stand-in listening on 127.0.0.1:{args[0]}, database file {args[1]}");
while (true)
{
    var client = await listener.AcceptTcpClientAsync();
    _ = Task.Run(() => new Session(client, connectionString).Run());
}

class Session
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
    readonly TcpClient client;
    readonly NetworkStream stream;
    readonly SqliteConnection db;

    public Session(TcpClient client, string connectionString)
    {
        this.client = client;
        stream = client.GetStream();
        db = new SqliteConnection(connectionString);
    }

    public void Run()
    {
        using (client)
        using (db)
        {
            try
            {
                db.Open();
                while (true)
                {
                    var message = ReadMessage(out byte type);
                    Send(Answer(type, message));
                }
            }
            catch (IOException) { }
        }
    }

    public static string Rewrite(string sql)
    {
        const RegexOptions ignoreCase = RegexOptions.IgnoreCase;
        sql = Regex.Replace(sql, @"\[dbo\]\.|\bdbo\.", "", ignoreCase);
        sql = Regex.Replace(sql, @"\s*SELECT CONVERT\(Int,\s*SCOPE_IDENTITY\(\)\)", ";\nSELECT last_insert_rowid()", ignoreCase);
        sql = Regex.Replace(sql, @"\bINT\s+IDENTITY\s*\(\s*1\s*,\s*1\s*\)\s+(NOT\s+NULL\s+)?PRIMARY\s+KEY", "INTEGER PRIMARY KEY AUTOINCREMENT", ignoreCase);
        return Regex.Replace(sql, @"^\s*SELECT\s+TOP\s*\(([^)]*)\)(.*)$", "SELECT$2 LIMIT $1", ignoreCase | RegexOptions.Singleline);
    }

    byte[] ReadMessage(out byte type)
    {
        var body = new MemoryStream();
        var header = new byte[8];
        do
        {
            stream.ReadExactly(header);
            var payload = new byte[(header[2] << 8 | header[3]) - 8];
            stream.ReadExactly(payload);
            body.Write(payload);
        } while ((header[1] & 1) == 0);
        type = header[0];
        return body.ToArray();
    }

    void Send(byte[] data)
    {
        int offset = 0;
        byte packetId = 0;
        do
        {
            int size = Math.Min(4096 - 8, data.Length - offset);
            var packet = new byte[size + 8];
            packet[0] = 0x04;
            packet[1] = (byte)(offset + size == data.Length ? 1 : 0);
            packet[2] = (byte)((size + 8) >> 8);
            packet[3] = (byte)(size + 8);
            packet[6] = ++packetId;
            Array.Copy(data, offset, packet, 8, size);
            stream.Write(packet);
            offset += size;
        } while (offset < data.Length);
    }

    byte[] Answer(byte type, byte[] message)
    {
        if (type == 0x12) // PRELOGIN: VERSION 10.50.1600, ENCRYPTION not supported, INSTOPT 0, MARS 0
            return new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 10, 50, 6, 0x40, 0, 0, 2, 0, 0 };
        var tokens = new MemoryStream();
        var w = new BinaryWriter(tokens);
        if (type == 0x10)
            Login(w, Encoding.Unicode.GetString(message, BitConverter.ToUInt16(message, 68), BitConverter.ToUInt16(message, 70) * 2));
        else if (type == 0x06) // attention
            Done(w, 0x20, 0, 0);
        else
        {
            try
            {
                Execute(type, new BinaryReader(new MemoryStream(message)), w);
            }
            catch (Exception e) when (e is SqliteException || e is NotSupportedException)
            {
                tokens.SetLength(0);
                Error(w, e);
            }
        }
        return tokens.ToArray();
    }

    static void Login(BinaryWriter w, string database)
    {
        EnvChange(w, 1, BVarChar(database), BVarChar("master"));
        EnvChange(w, 7, [5, .. Collation], [0]);
        EnvChange(w, 4, BVarChar("4096"), BVarChar("4096"));
        var ack = new MemoryStream();
        ack.Write([1, 0x74, 0, 0, 4]);
        ack.Write(BVarChar("Microsoft SQL Server"));
        ack.Write([10, 50, 6, 0x40]);
        Token(w, 0xAD, ack.ToArray());
        Done(w, 0, 0, 0);
    }

    void Execute(byte type, BinaryReader r, BinaryWriter w)
    {
        r.ReadBytes(r.ReadInt32() - 4); // ALL_HEADERS
        using var command = db.CreateCommand();
        if (type == 0x0E) // transaction manager request
        {
            var request = r.ReadUInt16();
            // Only begin, commit and rollback are served. Any other transaction request comes back
            // as an error, whereas SQL Server carries it out.
            command.CommandText = request switch { 5 => "BEGIN IMMEDIATE", 7 => "COMMIT", 8 => "ROLLBACK", _ => throw new NotSupportedException($"transaction request {request}") };
            command.ExecuteNonQuery();
            Done(w, 0, 0, 0);
            return;
        }
        if (type == 0x01)
            command.CommandText = Encoding.Unicode.GetString(r.ReadBytes((int)(r.BaseStream.Length - r.BaseStream.Position)));
        else if (type == 0x03)
            ReadExecuteSql(r, command);
        else
            throw new NotSupportedException($"TDS message type 0x{type:X2}");
        // Statements reach SQLite with only the four rewrites of Rewrite applied. Any other T-SQL
        // fails here with an error token, where SQL Server would run it.
        command.CommandText = Rewrite(command.CommandText);
        using var reader = command.ExecuteReader();
        do
        {
            if (reader.FieldCount == 0)
                continue;
            var types = new char[reader.FieldCount];
            for (int i = 0; i < types.Length; i++)
                types[i] = TdsType(reader.GetDataTypeName(i));
            var rows = new List<object[]>();
            while (reader.Read())
            {
                rows.Add(new object[types.Length]);
                reader.GetValues(rows[^1]);
            }
            w.Write((byte)0x81);
            w.Write((ushort)types.Length);
            for (int i = 0; i < types.Length; i++)
            {
                // A column whose declared type gives no answer is typed from its first non-null
                // value. A string makes it text; anything else, or an all-null column, makes it an
                // integer, so a fractional value is rounded. SQL Server instead reports the
                // expression's real type.
                if (types[i] == '?')
                    types[i] = rows.Select(row => row[i]).FirstOrDefault(v => v is not DBNull) is string ? 's' : 'i';
                w.Write(0);
                // Every column is announced as nullable, and every text column as 8000 bytes long,
                // whatever the table declares. SQL Server reports the declared nullability and
                // length.
                w.Write((ushort)1); // nullable
                if (types[i] == 'i')
                    w.Write(new byte[] { 0x26, 4 });
                else if (types[i] == 'd')
                    w.Write(new byte[] { 0x6F, 8 });
                else
                {
                    w.Write((byte)0xE7);
                    w.Write((ushort)8000);
                    w.Write(Collation);
                }
                w.Write(BVarChar(reader.GetName(i)));
            }
            foreach (var row in rows)
            {
                w.Write((byte)0xD1);
                for (int i = 0; i < types.Length; i++)
                    WriteValue(w, types[i], row[i]);
            }
            Done(w, 0x11, 0xC1, rows.Count); // MORE | COUNT, after a SELECT
        } while (reader.NextResult());
        Done(w, reader.RecordsAffected >= 0 ? 0x10 : 0, 0, Math.Max(reader.RecordsAffected, 0));
    }

    static char TdsType(string declared)
    {
        declared = declared.ToUpperInvariant();
        if (declared.Contains("INT"))
            return 'i';
        if (declared.Contains("CHAR") || declared.Contains("TEXT"))
            return 's';
        return declared.Contains("DATE") ? 'd' : '?';
    }

    static void WriteValue(BinaryWriter w, char type, object value)
    {
        if (value is DBNull)
        {
            if (type == 's')
                w.Write((ushort)0xFFFF);
            else
                w.Write((byte)0);
        }
        else if (type == 'i')
        {
            w.Write((byte)4);
            w.Write(Convert.ToInt32(value, CultureInfo.InvariantCulture));
        }
        else if (type == 'd')
        {
            var time = Convert.ToDateTime(value, CultureInfo.InvariantCulture);
            w.Write((byte)8);
            w.Write((time.Date - new DateTime(1900, 1, 1)).Days);
            w.Write((uint)Math.Round(time.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond));
        }
        else
        {
            var bytes = Encoding.Unicode.GetBytes(Convert.ToString(value, CultureInfo.InvariantCulture));
            w.Write((ushort)bytes.Length);
            w.Write(bytes);
        }
    }

    // sp_executesql: the statement, its declarations, then the named parameters.
    static void ReadExecuteSql(BinaryReader r, SqliteCommand command)
    {
        if (r.ReadUInt16() != 0xFFFF || r.ReadUInt16() != 10)
            throw new NotSupportedException("only sp_executesql is served");
        r.ReadUInt16(); // option flags
        for (int index = 0; r.BaseStream.Position < r.BaseStream.Length; index++)
        {
            var name = Encoding.Unicode.GetString(r.ReadBytes(r.ReadByte() * 2));
            r.ReadByte(); // status
            var value = ReadValue(r);
            if (index == 0)
                command.CommandText = (string)value;
            else if (index > 1)
                command.Parameters.AddWithValue(name, value ?? DBNull.Value);
        }
    }

    static object ReadValue(BinaryReader r)
    {
        byte type = r.ReadByte();
        if (type == 0x26) // INTN
        {
            r.ReadByte();
            return r.ReadByte() switch { 0 => null, 1 => r.ReadByte(), 2 => r.ReadInt16(), 4 => r.ReadInt32(), _ => r.ReadInt64() };
        }
        if (type == 0x6F) // DATETIMN: days since 1900, then 1/300 seconds
        {
            r.ReadByte();
            if (r.ReadByte() == 0)
                return null;
            var day = new DateTime(1900, 1, 1).AddDays(r.ReadInt32());
            return day.AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0)).ToString("yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);
        }
        if (type != 0xA7 && type != 0xE7) // BIGVARCHAR, NVARCHAR
            throw new NotSupportedException($"TDS type 0x{type:X2}");
        var encoding = type == 0xE7 ? Encoding.Unicode : Encoding.GetEncoding(1252);
        var maxLength = r.ReadUInt16();
        r.ReadBytes(5); // collation
        if (maxLength != 0xFFFF)
        {
            var length = r.ReadUInt16();
            return length == 0xFFFF ? null : encoding.GetString(r.ReadBytes(length));
        }
        if (r.ReadUInt64() == ulong.MaxValue) // PLP: total length, then chunks ending with 0
            return null;
        var bytes = new MemoryStream();
        for (int chunk; (chunk = r.ReadInt32()) != 0;)
            bytes.Write(r.ReadBytes(chunk));
        return encoding.GetString(bytes.ToArray());
    }

    static void Error(BinaryWriter w, Exception e)
    {
        var body = new BinaryWriter(new MemoryStream());
        // Errors carry only number 547 for a SQLite constraint failure or 50000 otherwise, always
        // class 16, with SQLite's message text. SQL Server's own error numbers and messages
        // differ.
        body.Write(e is SqliteException { SqliteErrorCode: 19 } ? 547 : 50000); // 547: constraint conflict
        body.Write(new byte[] { 1, 16 }); // state, class
        body.Write((ushort)e.Message.Length);
        body.Write(Encoding.Unicode.GetBytes(e.Message));
        body.Write(BVarChar("SQL Server stand-in"));
        body.Write(BVarChar(""));
        body.Write(1); // line
        Token(w, 0xAA, ((MemoryStream)body.BaseStream).ToArray());
        Done(w, 0x02, 0, 0);
    }

    static void EnvChange(BinaryWriter w, byte type, byte[] newValue, byte[] oldValue) =>
        Token(w, 0xE3, [type, .. newValue, .. oldValue]);

    static void Token(BinaryWriter w, byte type, byte[] body)
    {
        w.Write(type);
        w.Write((ushort)body.Length);
        w.Write(body);
    }

    static void Done(BinaryWriter w, int status, int command, long count)
    {
        w.Write((byte)0xFD);
        w.Write((ushort)status);
        w.Write((ushort)command);
        w.Write(count);
    }

    static byte[] BVarChar(string text) => [(byte)text.Length, .. Encoding.Unicode.GetBytes(text)];
}
