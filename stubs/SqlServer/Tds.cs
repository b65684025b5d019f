// Part of the SQL Server stand-in (see Program.cs): reading and writing TDS tokens and values.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>The TDS types this stand-in sends and reads.</summary>
    enum ColumnKind { Int, BigInt, Float, DateTime, NVarChar }

    class ColumnType
    {
        public byte Tds;
        public int Length;
        public string Name;
    }

    class TdsWriter
    {
        public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttention = 0x20;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 };
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);

        readonly MemoryStream buffer = new MemoryStream();

        public int Length { get { return (int)buffer.Length; } }
        public byte[] ToArray() { return buffer.ToArray(); }

        public void Byte(byte value) { buffer.WriteByte(value); }
        public void Bytes(byte[] value) { buffer.Write(value, 0, value.Length); }
        public void UInt16(int value) { Bytes(BitConverter.GetBytes((ushort)value)); }
        public void UInt32(uint value) { Bytes(BitConverter.GetBytes(value)); }
        public void Int32(int value) { Bytes(BitConverter.GetBytes(value)); }
        public void UInt64(long value) { Bytes(BitConverter.GetBytes(value)); }

        public void BVarChar(string value)
        {
            Byte((byte)value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void USVarChar(string value)
        {
            UInt16(value.Length);
            Bytes(Encoding.Unicode.GetBytes(value));
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var change = new TdsWriter();
            change.Byte(type);
            change.BVarChar(newValue);
            change.BVarChar(oldValue);
            Byte(0xE3);
            UInt16(change.Length);
            Bytes(change.ToArray());
        }

        public void CollationChange()
        {
            Byte(0xE3);
            UInt16(3 + Collation.Length);
            Byte(7);
            Byte((byte)Collation.Length);
            Bytes(Collation);
            Byte(0);
        }

        public void Done(ushort status, int command, long rows)
        {
            Byte(0xFD);
            UInt16(status);
            UInt16(command);
            UInt64(rows);
        }

        public void Error(string message, int command)
        {
            var error = new TdsWriter();
            error.Int32(50000);
            error.Byte(1);
            error.Byte(16);
            error.USVarChar(message.Length > 4000 ? message.Substring(0, 4000) : message);
            error.BVarChar("SqlServerStandIn");
            error.BVarChar("");
            error.Int32(1);
            Byte(0xAA);
            UInt16(error.Length);
            Bytes(error.ToArray());
            Done(DoneError, command, 0);
        }

        public void ColumnMetadata(string[] names, ColumnKind[] kinds)
        {
            Byte(0x81);
            UInt16(names.Length);
            for (int i = 0; i < names.Length; i++)
            {
                UInt32(0);
                UInt16(0x0009);
                switch (kinds[i])
                {
                    case ColumnKind.Int: Byte(0x26); Byte(4); break;
                    case ColumnKind.BigInt: Byte(0x26); Byte(8); break;
                    case ColumnKind.Float: Byte(0x6D); Byte(8); break;
                    case ColumnKind.DateTime: Byte(0x6F); Byte(8); break;
                    // Every NVarChar column is declared as 8000 bytes long with this one
                    // collation, whatever the column holds; SQL Server reports each column's own
                    // length and collation.
                    default: Byte(0xE7); UInt16(8000); Bytes(Collation); break;
                }
                BVarChar(names[i]);
            }
        }

        public void Row(object[] values, ColumnKind[] kinds)
        {
            Byte(0xD1);
            for (int i = 0; i < values.Length; i++)
            {
                object value = values[i];
                if (value == null || value is DBNull)
                {
                    if (kinds[i] == ColumnKind.NVarChar) UInt16(0xFFFF); else Byte(0);
                    continue;
                }
                switch (kinds[i])
                {
                    case ColumnKind.Int: Byte(4); Int32(Convert.ToInt32(value)); break;
                    case ColumnKind.BigInt: Byte(8); UInt64(Convert.ToInt64(value)); break;
                    case ColumnKind.Float: Byte(8); Bytes(BitConverter.GetBytes(Convert.ToDouble(value))); break;
                    case ColumnKind.DateTime:
                        DateTime date = (DateTime)value;
                        Byte(8);
                        Int32((date.Date - Epoch).Days);
                        UInt32((uint)Math.Round(date.TimeOfDay.TotalMilliseconds * 0.3));
                        break;
                    default:
                        byte[] text = Encoding.Unicode.GetBytes(Convert.ToString(value, System.Globalization.CultureInfo.InvariantCulture));
                        UInt16(text.Length);
                        Bytes(text);
                        break;
                }
            }
        }
    }

    class TdsReader
    {
        static readonly DateTime Epoch = new DateTime(1900, 1, 1);
        readonly byte[] data;
        int position;

        public TdsReader(byte[] data, int position)
        {
            this.data = data;
            this.position = position;
        }

        public bool End { get { return position >= data.Length; } }
        public byte Peek() { return data[position]; }
        public byte Byte() { return data[position++]; }
        public void Skip(int count) { position += count; }
        public int UInt16() { position += 2; return BitConverter.ToUInt16(data, position - 2); }
        public int Int32() { position += 4; return BitConverter.ToInt32(data, position - 4); }
        public long Int64() { position += 8; return BitConverter.ToInt64(data, position - 8); }

        public string BVarChar()
        {
            int length = Byte() * 2;
            position += length;
            return Encoding.Unicode.GetString(data, position - length, length);
        }

        public ColumnType TypeInfo()
        {
            var type = new ColumnType { Tds = Byte() };
            switch (type.Tds)
            {
                case 0x30: type.Length = 1; break;
                case 0x32: type.Length = 1; break;
                case 0x34: type.Length = 2; break;
                case 0x38: type.Length = 4; break;
                case 0x7F: case 0x3D: case 0x3E: type.Length = 8; break;
                case 0x26: case 0x68: case 0x6D: case 0x6F: type.Length = Byte(); break;
                case 0xE7: case 0xEF: case 0xA7: case 0xAF:
                    type.Length = UInt16();
                    Skip(5);
                    break;
                // Any type byte not listed here throws NotSupportedException, so a parameter of
                // another TDS type fails here, where SQL Server accepts the other types as well.
                default: throw new NotSupportedException("TDS type 0x" + type.Tds.ToString("X2"));
            }
            return type;
        }

        public object TypedValue(ColumnType type)
        {
            switch (type.Tds)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3D: case 0x3E:
                    return Fixed(type.Tds, type.Length);
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    int length = Byte();
                    return length == 0 ? null : Fixed(type.Tds, length);
                default:
                    byte[] bytes = type.Length == 0xFFFF ? Plp() : Short();
                    if (bytes == null) return null;
                    // Values of 0xA7 and 0xAF are decoded as UTF-8, ignoring the collation that
                    // TypeInfo skipped; SQL Server reads such non-Unicode text in the code page of
                    // that collation.
                    return type.Tds == 0xE7 || type.Tds == 0xEF ? Encoding.Unicode.GetString(bytes) : Encoding.UTF8.GetString(bytes);
            }
        }

        object Fixed(byte tds, int length)
        {
            position += length;
            int start = position - length;
            if (tds == 0x6D || tds == 0x3E) return length == 4 ? BitConverter.ToSingle(data, start) : BitConverter.ToDouble(data, start);
            if (tds == 0x6F || tds == 0x3D)
                return length == 4
                    ? Epoch.AddDays(BitConverter.ToUInt16(data, start)).AddMinutes(BitConverter.ToUInt16(data, start + 2))
                    : Epoch.AddDays(BitConverter.ToInt32(data, start)).AddMilliseconds(BitConverter.ToUInt32(data, start + 4) / 0.3);
            switch (length)
            {
                case 1: return (long)data[start];
                case 2: return (long)BitConverter.ToInt16(data, start);
                case 4: return (long)BitConverter.ToInt32(data, start);
                default: return BitConverter.ToInt64(data, start);
            }
        }

        byte[] Short()
        {
            int length = UInt16();
            if (length == 0xFFFF) return null;
            position += length;
            byte[] bytes = new byte[length];
            Buffer.BlockCopy(data, position - length, bytes, 0, length);
            return bytes;
        }

        byte[] Plp()
        {
            if (Int64() == -1) return null;
            var bytes = new MemoryStream();
            int chunk;
            while ((chunk = Int32()) > 0)
            {
                bytes.Write(data, position, chunk);
                position += chunk;
            }
            return bytes.ToArray();
        }
    }
}
