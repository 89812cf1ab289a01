// Part of the SQL Server stand-in (see Program.cs): column types and their TDS encoding.
using System;
using System.IO;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>A column of a table or of a result: Type is the SQL type name in lower case.</summary>
    class Column
    {
        public string Name, Type;
        public int Length;              // varchar/nvarchar/varbinary; -1 = max
        public byte Precision, Scale;   // numeric
        public bool Nullable = true;
    }

    /// <summary>The type of a value the client sends (RPC parameter, bulk-load column).</summary>
    class TdsTypeInfo
    {
        public byte Type;
        public int MaxLength;
        public byte Scale;
    }

    static class Tds
    {
        public static readonly Encoding Varchar = Encoding.GetEncoding(1250);
        // Czech_CI_AS: LCID 0x0405, ignore case; code page 1250.
        public static readonly byte[] Collation = { 0x05, 0x04, 0x10, 0x00, 0x00 };
        public const string CollationName = "Czech_CI_AS";
        static readonly string GeometryTypeName = typeof(Microsoft.SqlServer.Types.SqlGeometry).AssemblyQualifiedName;
        static readonly DateTime Day0 = new DateTime(1, 1, 1), Day1900 = new DateTime(1900, 1, 1);

        #region server -> client

        public static void WriteTypeInfo(BinaryWriter w, Column c, string database)
        {
            switch (c.Type)
            {
                case "bigint": Fixed(w, c, 0x7F, 8); break;
                case "int": Fixed(w, c, 0x38, 4); break;
                case "smallint": Fixed(w, c, 0x34, 2); break;
                case "tinyint": Fixed(w, c, 0x30, 1); break;
                case "numeric": w.Write((byte)0x6C); w.Write((byte)17); w.Write(c.Precision); w.Write(c.Scale); break;
                case "date": w.Write((byte)0x28); break;
                case "datetime": if (c.Nullable) { w.Write((byte)0x6F); w.Write((byte)8); } else w.Write((byte)0x3D); break;
                case "varchar":
                case "nvarchar":
                    w.Write(c.Type == "varchar" ? (byte)0xA7 : (byte)0xE7);
                    w.Write(c.Length < 0 ? (ushort)0xFFFF : (ushort)(c.Type == "varchar" ? c.Length : 2 * c.Length));
                    w.Write(Collation);
                    break;
                case "varbinary": w.Write((byte)0xA5); w.Write(c.Length < 0 ? (ushort)0xFFFF : (ushort)c.Length); break;
                case "geometry":
                    w.Write((byte)0xF0); w.Write((ushort)0xFFFF);
                    BVarChar(w, database); BVarChar(w, "sys"); BVarChar(w, "geometry");
                    w.Write((ushort)GeometryTypeName.Length); w.Write(Encoding.Unicode.GetBytes(GeometryTypeName));
                    break;
                default: throw new InvalidOperationException("type " + c.Type);
            }
        }

        // NOT NULL columns use the fixed-length types, nullable ones INTN.
        static void Fixed(BinaryWriter w, Column c, byte fixedType, byte length)
        {
            if (c.Nullable) { w.Write((byte)0x26); w.Write(length); }
            else w.Write(fixedType);
        }

        public static void WriteValue(BinaryWriter w, Column c, object v)
        {
            switch (c.Type)
            {
                case "bigint":
                case "int":
                case "smallint":
                case "tinyint":
                    int size = c.Type == "bigint" ? 8 : c.Type == "int" ? 4 : c.Type == "smallint" ? 2 : 1;
                    if (c.Nullable) w.Write(v == null ? (byte)0 : (byte)size);
                    if (v == null) break;
                    long l = Convert.ToInt64(v);
                    if (size == 8) w.Write(l); else if (size == 4) w.Write((int)l); else if (size == 2) w.Write((short)l); else w.Write((byte)l);
                    break;
                case "numeric":
                    if (v == null) { w.Write((byte)0); break; }
                    decimal d = Convert.ToDecimal(v);
                    int[] bits = decimal.GetBits(decimal.Truncate(Math.Abs(d) * Pow10(c.Scale)));
                    // The value is always sent with length 17 whatever the precision, whereas SQL
                    // Server sizes it by precision as 5, 9, 13 or 17 bytes.
                    w.Write((byte)17); w.Write(d >= 0 ? (byte)1 : (byte)0);
                    w.Write(bits[0]); w.Write(bits[1]); w.Write(bits[2]); w.Write(0);
                    break;
                case "date":
                    if (v == null) { w.Write((byte)0); break; }
                    int days = (int)(((DateTime)v).Date - Day0).TotalDays;
                    w.Write((byte)3); w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16));
                    break;
                case "datetime":
                    if (c.Nullable) w.Write(v == null ? (byte)0 : (byte)8);
                    if (v == null) break;
                    DateTime dt = (DateTime)v;
                    w.Write((int)(dt.Date - Day1900).TotalDays); w.Write((uint)Math.Round(dt.TimeOfDay.TotalMilliseconds * 0.3));
                    break;
                case "varchar":
                case "nvarchar":
                    byte[] text = v == null ? null : (c.Type == "varchar" ? Varchar : Encoding.Unicode).GetBytes((string)v);
                    if (c.Length < 0) Plp(w, text);
                    else if (text == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)text.Length); w.Write(text); }
                    break;
                default: // varbinary, geometry
                    if (c.Length < 0 || c.Type == "geometry") Plp(w, (byte[])v);
                    else if (v == null) w.Write((ushort)0xFFFF);
                    else { w.Write((ushort)((byte[])v).Length); w.Write((byte[])v); }
                    break;
            }
        }

        static void Plp(BinaryWriter w, byte[] data)
        {
            if (data == null) { w.Write(ulong.MaxValue); return; }
            w.Write((ulong)data.Length);
            if (data.Length > 0) { w.Write(data.Length); w.Write(data); }
            w.Write(0);
        }

        public static void BVarChar(BinaryWriter w, string s)
        {
            w.Write((byte)s.Length); w.Write(Encoding.Unicode.GetBytes(s));
        }

        static decimal Pow10(int n)
        {
            decimal p = 1;
            while (n-- > 0) p *= 10;
            return p;
        }

        #endregion

        #region client -> server

        public static string ReadBVarChar(BinaryReader r) => Encoding.Unicode.GetString(r.ReadBytes(2 * r.ReadByte()));

        public static TdsTypeInfo ReadTypeInfo(BinaryReader r)
        {
            var t = new TdsTypeInfo { Type = r.ReadByte() };
            switch (t.Type)
            {
                case 0x30: case 0x32: case 0x34: case 0x38: case 0x7F: case 0x3D: case 0x3E:
                    break;
                case 0x26: case 0x68: case 0x6D: case 0x6F:
                    t.MaxLength = r.ReadByte(); break;
                case 0x6A: case 0x6C:
                    t.MaxLength = r.ReadByte(); r.ReadByte(); t.Scale = r.ReadByte(); break;
                case 0x28:
                    break;
                case 0xA7: case 0xAF: case 0xE7: case 0xEF:
                    // The five collation bytes the client sends are skipped, so varchar data is
                    // always decoded as code page 1250, where SQL Server uses the collation given.
                    t.MaxLength = r.ReadUInt16(); r.ReadBytes(5); break;
                case 0xA5: case 0xAD:
                    t.MaxLength = r.ReadUInt16(); break;
                default:
                    // Types such as uniqueidentifier, money or datetime2 end here as error 8009,
                    // though SQL Server accepts them.
                    throw new StandInException(8009, "The stand-in does not support TDS type 0x" + t.Type.ToString("X2") + ".");
            }
            return t;
        }

        public static object ReadValue(BinaryReader r, TdsTypeInfo t)
        {
            switch (t.Type)
            {
                case 0x30: return r.ReadByte();
                case 0x32: return r.ReadByte() != 0;
                case 0x34: return r.ReadInt16();
                case 0x38: return r.ReadInt32();
                case 0x7F: return r.ReadInt64();
                case 0x3E: return r.ReadDouble();
                case 0x3D: return ReadDateTime(r);
            }
            if (t.MaxLength == 0xFFFF && t.Type >= 0xA5)
                return Decode(t, ReadPlp(r));
            if (t.Type >= 0xA5)
            {
                int n = r.ReadUInt16();
                return n == 0xFFFF ? null : Decode(t, r.ReadBytes(n));
            }
            int len = r.ReadByte();
            if (len == 0)
                return null;
            switch (t.Type)
            {
                case 0x26: return len == 1 ? r.ReadByte() : len == 2 ? r.ReadInt16() : len == 4 ? (object)r.ReadInt32() : r.ReadInt64();
                case 0x68: return r.ReadByte() != 0;
                case 0x6D: return len == 4 ? r.ReadSingle() : r.ReadDouble();
                case 0x6F: return ReadDateTime(r);
                case 0x28: return Day0.AddDays(r.ReadByte() | r.ReadByte() << 8 | r.ReadByte() << 16);
                default: // numeric, decimal
                    bool positive = r.ReadByte() == 1;
                    var part = new int[4];
                    for (int i = 0; i < (len - 1) / 4; i++) part[i] = r.ReadInt32();
                    return new decimal(part[0], part[1], part[2], !positive, t.Scale);
            }
        }

        static DateTime ReadDateTime(BinaryReader r) => Day1900.AddDays(r.ReadInt32()).AddMilliseconds(r.ReadUInt32() / 0.3);

        static byte[] ReadPlp(BinaryReader r)
        {
            if (r.ReadUInt64() == ulong.MaxValue)
                return null;
            var ms = new MemoryStream();
            for (int n; (n = r.ReadInt32()) != 0;)
                ms.Write(r.ReadBytes(n), 0, n);
            return ms.ToArray();
        }

        static object Decode(TdsTypeInfo t, byte[] b)
        {
            if (b == null) return null;
            if (t.Type == 0xA7 || t.Type == 0xAF) return Varchar.GetString(b);
            if (t.Type == 0xE7 || t.Type == 0xEF) return Encoding.Unicode.GetString(b);
            return b;
        }

        #endregion
    }

    /// <summary>An error that goes back to the client as an ERROR token (SqlException there).</summary>
    class StandInException : Exception
    {
        public readonly int Number;
        public StandInException(int number, string message) : base(message) { Number = number; }
    }
}
