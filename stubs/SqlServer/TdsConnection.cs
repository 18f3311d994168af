// Stand-in for SQL Server: the part of TDS 7.4 (MS-TDS) that System.Data.SqlClient uses here.
// PRELOGIN (no encryption), LOGIN7, SQL batches and RPC requests (a named procedure, or
// sp_executesql with its parameters); replies with COLMETADATA, ROW, DONE, DONEINPROC,
// DONEPROC, RETURNSTATUS and ERROR tokens.
using System.Net.Sockets;
using System.Text;

namespace StudentHostel.SqlServer;

class TdsConnection(TcpClient client, Engine engine)
{
    const byte PacketSqlBatch = 0x01, PacketRpc = 0x03, PacketReply = 0x04, PacketAttention = 0x06, PacketLogin7 = 0x10, PacketPrelogin = 0x12;
    const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    readonly NetworkStream stream = client.GetStream();
    int packetSize = 4096;

    public void Run()
    {
        using (client)
        {
            try
            {
                while (ReadMessage(out byte type, out byte[] data))
                {
                    var reply = new MemoryStream();
                    var writer = new BinaryWriter(reply, Encoding.Unicode);
                    switch (type)
                    {
                        case PacketPrelogin: WritePrelogin(writer); break;
                        case PacketLogin7: WriteLogin(writer, data); break;
                        case PacketSqlBatch: Execute(writer, () => engine.ExecuteBatch(ReadBatchText(data)), false); break;
                        case PacketRpc: Rpc(writer, data); break;
                        case PacketAttention: WriteDone(writer, 0xFD, DoneAttention, 0); break;
                        default: return;
                    }
                    SendMessage(reply.ToArray());
                }
            }
            catch (IOException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
        }
    }

    #region Packets
    bool ReadMessage(out byte type, out byte[] data)
    {
        var message = new MemoryStream();
        type = 0;
        while (true)
        {
            var header = new byte[8];
            if (!ReadExactly(header)) { data = null; return false; }
            type = header[0];
            var body = new byte[((header[2] << 8) | header[3]) - 8];
            if (!ReadExactly(body)) { data = null; return false; }
            message.Write(body);
            if ((header[1] & 0x01) != 0) break;
        }
        data = message.ToArray();
        return true;
    }

    bool ReadExactly(byte[] buffer)
    {
        int read = 0;
        while (read < buffer.Length)
        {
            int n = stream.Read(buffer, read, buffer.Length - read);
            if (n == 0) return false;
            read += n;
        }
        return true;
    }

    void SendMessage(byte[] data)
    {
        int offset = 0;
        byte packetId = 1;
        do
        {
            int length = Math.Min(packetSize - 8, data.Length - offset);
            bool last = offset + length >= data.Length;
            // The SPID bytes of every reply header are 0 here, whereas SQL Server puts the
            // session's id there.
            var header = new byte[] { PacketReply, (byte)(last ? 0x01 : 0x00), (byte)((length + 8) >> 8), (byte)(length + 8), 0, 0, packetId++, 0 };
            stream.Write(header);
            stream.Write(data, offset, length);
            offset += length;
        } while (offset < data.Length);
    }
    #endregion

    #region Login
    static void WritePrelogin(BinaryWriter writer)
    {
        // Options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, THREADID, MARS; offsets big-endian.
        byte[][] values = { new byte[] { 11, 0, 0, 0, 0, 0 }, new byte[] { 2 }, new byte[] { 0 }, Array.Empty<byte>(), new byte[] { 0 } };
        int offset = values.Length * 5 + 1;
        for (int i = 0; i < values.Length; i++)
        {
            writer.Write((byte)i);
            writer.Write((byte)(offset >> 8)); writer.Write((byte)offset);
            writer.Write((byte)(values[i].Length >> 8)); writer.Write((byte)values[i].Length);
            offset += values[i].Length;
        }
        writer.Write((byte)0xFF);
        foreach (var value in values) writer.Write(value);
    }

    void WriteLogin(BinaryWriter writer, byte[] login)
    {
        // The login's user name, password and requested database are never read, so any
        // credentials are accepted and the session always reports the database StudentHostel. SQL
        // Server checks the login and switches to the database it names.
        packetSize = Math.Clamp(BitConverter.ToInt32(login, 8), 512, 32767);
        WriteEnvChange(writer, 1, "StudentHostel", "master");
        writer.Write((byte)0xE3); writer.Write((ushort)(1 + 1 + Collation.Length + 1));
        writer.Write((byte)7); writer.Write((byte)Collation.Length); writer.Write(Collation); writer.Write((byte)0);
        WriteEnvChange(writer, 2, "us_english", "");
        WriteEnvChange(writer, 4, packetSize.ToString(), packetSize.ToString());
        string program = "StudentHostel SqlServer";
        writer.Write((byte)0xAD);
        writer.Write((ushort)(1 + 4 + 1 + program.Length * 2 + 4));
        writer.Write((byte)1);
        writer.Write(new byte[] { 0x74, 0x00, 0x00, 0x04 });
        WriteBVarChar(writer, program);
        writer.Write(new byte[] { 11, 0, 0, 0 });
        WriteDone(writer, 0xFD, 0, 0);
    }

    static void WriteEnvChange(BinaryWriter writer, byte type, string newValue, string oldValue)
    {
        writer.Write((byte)0xE3);
        writer.Write((ushort)(1 + 1 + newValue.Length * 2 + 1 + oldValue.Length * 2));
        writer.Write(type);
        WriteBVarChar(writer, newValue);
        WriteBVarChar(writer, oldValue);
    }
    #endregion

    #region Requests
    /// <summary>
    /// ALL_HEADERS is skipped whole by its leading length, so its transaction descriptor is never
    /// read. SQL Server reads it to place the request in the client's transaction.
    /// </summary>
    static int SkipAllHeaders(byte[] data) => BitConverter.ToInt32(data, 0);

    static string ReadBatchText(byte[] data)
    {
        int start = SkipAllHeaders(data);
        return Encoding.Unicode.GetString(data, start, data.Length - start);
    }

    void Rpc(BinaryWriter writer, byte[] data)
    {
        var reader = new BinaryReader(new MemoryStream(data), Encoding.Unicode);
        reader.BaseStream.Position = SkipAllHeaders(data);
        ushort nameLength = reader.ReadUInt16();
        string procedure = nameLength == 0xFFFF ? "#" + reader.ReadUInt16() : Encoding.Unicode.GetString(reader.ReadBytes(nameLength * 2));
        reader.ReadUInt16(); // option flags
        var parameters = new List<KeyValuePair<string, object>>();
        while (reader.BaseStream.Position < reader.BaseStream.Length)
        {
            string name = Encoding.Unicode.GetString(reader.ReadBytes(reader.ReadByte() * 2));
            reader.ReadByte(); // status flags
            parameters.Add(new(name, ReadTypedValue(reader)));
        }
        if (procedure is "#10" or "sp_executesql")
        {
            string statement = (string)parameters[0].Value;
            var named = parameters.Skip(2).ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
            Execute(writer, () => engine.ExecuteBatch(statement, named), true);
        }
        else
        {
            var named = parameters.ToDictionary(p => p.Key, p => p.Value, StringComparer.OrdinalIgnoreCase);
            Execute(writer, () => engine.ExecuteProcedure(procedure, named), true);
        }
    }

    /// <summary>Reads TYPE_INFO and the value of one RPC parameter.</summary>
    static object ReadTypedValue(BinaryReader reader)
    {
        byte type = reader.ReadByte();
        switch (type)
        {
            case 0x26: case 0x68: case 0x6D: case 0x6F: // INTN, BITN, FLTN, DATETIMN
            {
                reader.ReadByte();
                int length = reader.ReadByte();
                if (length == 0) return null;
                var bytes = reader.ReadBytes(length);
                return type switch
                {
                    0x26 => length switch { 1 => (long)bytes[0], 2 => (long)BitConverter.ToInt16(bytes), 4 => (long)BitConverter.ToInt32(bytes), _ => BitConverter.ToInt64(bytes) },
                    0x68 => bytes[0] != 0,
                    0x6D => length == 4 ? (double)BitConverter.ToSingle(bytes) : BitConverter.ToDouble(bytes),
                    _ => length == 4
                        ? new DateTime(1900, 1, 1).AddDays(BitConverter.ToUInt16(bytes, 0)).AddMinutes(BitConverter.ToUInt16(bytes, 2))
                        : new DateTime(1900, 1, 1).AddDays(BitConverter.ToInt32(bytes, 0)).AddMilliseconds(Math.Round(BitConverter.ToUInt32(bytes, 4) * 10 / 3.0)),
                };
            }
            case 0x6A: case 0x6C: // DECIMALN, NUMERICN
            {
                reader.ReadByte();
                reader.ReadByte(); // precision
                byte scale = reader.ReadByte();
                int length = reader.ReadByte();
                if (length == 0) return null;
                bool positive = reader.ReadByte() == 1;
                var magnitude = new System.Numerics.BigInteger(reader.ReadBytes(length - 1), isUnsigned: true);
                decimal value = (decimal)magnitude / (decimal)Math.Pow(10, scale);
                return positive ? value : -value;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: // NVARCHAR, NCHAR, VARCHAR, CHAR
            {
                ushort maxLength = reader.ReadUInt16();
                reader.ReadBytes(5); // collation
                Encoding encoding = type is 0xE7 or 0xEF ? Encoding.Unicode : Encoding.Latin1;
                if (maxLength != 0xFFFF)
                {
                    ushort length = reader.ReadUInt16();
                    return length == 0xFFFF ? null : encoding.GetString(reader.ReadBytes(length));
                }
                ulong total = reader.ReadUInt64();
                if (total == ulong.MaxValue) return null;
                var text = new MemoryStream();
                for (uint chunk = reader.ReadUInt32(); chunk != 0; chunk = reader.ReadUInt32()) text.Write(reader.ReadBytes((int)chunk));
                return encoding.GetString(text.ToArray());
            }
            default:
                // Only the integer, bit, float, datetime, decimal and character types above are
                // read. SQL Server also accepts other types, such as varbinary, uniqueidentifier
                // and date.
                throw new SqlError(8016, $"The incoming RPC request has a parameter of type 0x{type:X2} that this server does not read.");
        }
    }
    #endregion

    #region Replies
    void Execute(BinaryWriter writer, Func<List<StatementResult>> run, bool inProcedure)
    {
        List<StatementResult> results;
        try
        {
            results = run();
        }
        catch (SqlError e)
        {
            WriteError(writer, e.Number, e.Message);
            WriteDone(writer, (byte)(inProcedure ? 0xFE : 0xFD), DoneError, 0);
            return;
        }
        for (int i = 0; i < results.Count; i++)
        {
            var result = results[i];
            if (result.Columns != null) WriteRows(writer, result);
            bool more = inProcedure || i < results.Count - 1;
            ushort command = result.Verb switch { "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0xC1 };
            WriteDone(writer, (byte)(inProcedure ? 0xFF : 0xFD), (ushort)((more ? DoneMore : 0) | DoneCount), result.RowCount, command);
        }
        if (inProcedure)
        {
            // The return status is always 0 here, whereas SQL Server sends the value the procedure
            // returned.
            writer.Write((byte)0x79);
            writer.Write(0);
            WriteDone(writer, 0xFE, 0, 0);
        }
        else if (results.Count == 0)
        {
            WriteDone(writer, 0xFD, 0, 0);
        }
    }

    static void WriteDone(BinaryWriter writer, byte token, ushort status, long rowCount, ushort command = 0xC1)
    {
        writer.Write(token);
        writer.Write(status);
        writer.Write(command);
        writer.Write(rowCount);
    }

    static void WriteError(BinaryWriter writer, int number, string message)
    {
        string server = "StudentHostel";
        writer.Write((byte)0xAA);
        writer.Write((ushort)(4 + 1 + 1 + 2 + message.Length * 2 + 1 + server.Length * 2 + 1 + 4));
        writer.Write(number);
        writer.Write((byte)1);
        writer.Write((byte)16);
        writer.Write((ushort)message.Length);
        writer.Write(Encoding.Unicode.GetBytes(message));
        WriteBVarChar(writer, server);
        WriteBVarChar(writer, "");
        writer.Write(1);
    }

    static void WriteRows(BinaryWriter writer, StatementResult result)
    {
        var columns = result.Columns;
        // A text column is described as nvarchar(max) only when some value in this result has more
        // than 4000 characters, and otherwise as nvarchar(4000). SQL Server describes a column by
        // its declared type, whatever the values.
        var plp = columns.Select((c, i) => c.Type == ColumnType.NVarChar && result.Rows.Any(r => r[i] is string s && s.Length > 4000)).ToArray();
        writer.Write((byte)0x81);
        writer.Write((ushort)columns.Count);
        for (int i = 0; i < columns.Count; i++)
        {
            writer.Write(0u); // user type
            writer.Write((ushort)0x0001); // nullable
            switch (columns[i].Type)
            {
                case ColumnType.Int: writer.Write((byte)0x26); writer.Write((byte)4); break;
                case ColumnType.BigInt: writer.Write((byte)0x26); writer.Write((byte)8); break;
                case ColumnType.Bit: writer.Write((byte)0x68); writer.Write((byte)1); break;
                case ColumnType.Float: writer.Write((byte)0x6D); writer.Write((byte)8); break;
                case ColumnType.DateTime: writer.Write((byte)0x6F); writer.Write((byte)8); break;
                default: writer.Write((byte)0xE7); writer.Write((ushort)(plp[i] ? 0xFFFF : 8000)); writer.Write(Collation); break;
            }
            WriteBVarChar(writer, columns[i].Name);
        }
        foreach (var row in result.Rows)
        {
            writer.Write((byte)0xD1);
            for (int i = 0; i < columns.Count; i++) WriteValue(writer, columns[i].Type, row[i], plp[i]);
        }
    }

    static void WriteValue(BinaryWriter writer, ColumnType type, object value, bool plp)
    {
        bool isNull = value is DBNull;
        switch (type)
        {
            case ColumnType.Int: writer.Write((byte)(isNull ? 0 : 4)); if (!isNull) writer.Write((int)value); break;
            case ColumnType.BigInt: writer.Write((byte)(isNull ? 0 : 8)); if (!isNull) writer.Write((long)value); break;
            case ColumnType.Bit: writer.Write((byte)(isNull ? 0 : 1)); if (!isNull) writer.Write((bool)value ? (byte)1 : (byte)0); break;
            case ColumnType.Float: writer.Write((byte)(isNull ? 0 : 8)); if (!isNull) writer.Write((double)value); break;
            case ColumnType.DateTime:
                writer.Write((byte)(isNull ? 0 : 8));
                if (!isNull)
                {
                    var date = (DateTime)value;
                    writer.Write((int)(date.Date - new DateTime(1900, 1, 1)).TotalDays);
                    writer.Write((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 3 / 10));
                }
                break;
            default:
                var bytes = isNull ? null : Encoding.Unicode.GetBytes((string)value);
                if (!plp)
                {
                    writer.Write(isNull ? (ushort)0xFFFF : (ushort)bytes.Length);
                    if (!isNull) writer.Write(bytes);
                }
                else if (isNull) writer.Write(ulong.MaxValue);
                else
                {
                    writer.Write((ulong)bytes.Length);
                    writer.Write((uint)bytes.Length);
                    writer.Write(bytes);
                    writer.Write(0u);
                }
                break;
        }
    }

    static void WriteBVarChar(BinaryWriter writer, string text)
    {
        writer.Write((byte)text.Length);
        writer.Write(Encoding.Unicode.GetBytes(text));
    }
    #endregion
}
