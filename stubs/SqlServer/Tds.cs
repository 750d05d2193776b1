// Stand-in for Microsoft SQL Server: decoding of typed RPC parameter values (TYPE_INFO + value) from
// TDS 7.4 into the values SQLite stores (long, double, text, bytes, null).
using System.Globalization;
using System.Numerics;
using System.Text;

static class Tds
{
    static string DateText(DateTime d) => d.ToString(d.TimeOfDay.Ticks % TimeSpan.TicksPerSecond == 0 ? "yyyy-MM-dd HH:mm:ss" : "yyyy-MM-dd HH:mm:ss.fff", CultureInfo.InvariantCulture);

    static Encoding CodePage(byte[] collation) =>
        Encoding.GetEncoding((BitConverter.ToInt32(collation, 0) & 0xFFFFF) switch { 0x0804 => 936, 0x0404 => 950, 0x0411 => 932, 0x0412 => 949, _ => 1252 });

    static byte[] Plp(BinaryReader r)
    {
        if (r.ReadUInt64() == ulong.MaxValue) return null;
        var m = new MemoryStream();
        for (int n; (n = r.ReadInt32()) != 0;) m.Write(r.ReadBytes(n));
        return m.ToArray();
    }

    static DateTime Day(byte[] b, int at) => new DateTime(1, 1, 1).AddDays(b[at] | b[at + 1] << 8 | b[at + 2] << 16);

    public static object ReadValue(BinaryReader r)
    {
        byte t = r.ReadByte();
        switch (t)
        {
            case 0x30: case 0x32: return (long)r.ReadByte();              // tinyint, bit
            case 0x34: return (long)r.ReadInt16();
            case 0x38: return (long)r.ReadInt32();
            case 0x7F: return r.ReadInt64();
            case 0x3B: return (double)r.ReadSingle();
            case 0x3E: return r.ReadDouble();
            case 0x7A: return r.ReadInt32() / 10000.0;                      // smallmoney
            case 0x3C: { long hi = r.ReadInt32(); return (hi << 32 | r.ReadUInt32()) / 10000.0; } // money
            case 0x3D: return DateText(new DateTime(1900, 1, 1).AddDays(r.ReadInt32()).AddMilliseconds(Math.Round(r.ReadUInt32() * 10 / 3.0)));
            case 0x3A: return DateText(new DateTime(1900, 1, 1).AddDays(r.ReadUInt16()).AddMinutes(r.ReadUInt16()));
            case 0x28: { int n = r.ReadByte(); return n == 0 ? null : Day(r.ReadBytes(3), 0).ToString("yyyy-MM-dd"); } // date
            case 0x29: case 0x2A: case 0x2B:                                // time, datetime2, datetimeoffset
            {
                int scale = r.ReadByte(), n = r.ReadByte();
                if (n == 0) return null;
                var b = r.ReadBytes(n);
                int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long units = 0;
                for (int i = tl - 1; i >= 0; i--) units = units << 8 | b[i];
                var time = TimeSpan.FromTicks(units * (long)Math.Pow(10, 7 - scale));
                return t == 0x29 ? time.ToString(@"hh\:mm\:ss") : DateText(Day(b, tl) + time);
            }
            case 0x6A: case 0x6C: case 0x37: case 0x3F:                     // decimal, numeric
            {
                r.ReadByte(); r.ReadByte();
                int scale = r.ReadByte(), n = r.ReadByte();
                if (n == 0) return null;
                int sign = r.ReadByte();
                var v = (double)new BigInteger(r.ReadBytes(n - 1), isUnsigned: true) / Math.Pow(10, scale);
                return sign == 0 ? -v : v;
            }
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24: // intn, bitn, floatn, moneyn, datetimen, guid
            {
                r.ReadByte();
                int n = r.ReadByte();
                if (n == 0) return null;
                var b = r.ReadBytes(n);
                var br = new BinaryReader(new MemoryStream(b));
                return t switch
                {
                    0x26 or 0x68 => n switch { 1 => (long)b[0], 2 => (long)br.ReadInt16(), 4 => (long)br.ReadInt32(), _ => br.ReadInt64() },
                    0x6D => n == 4 ? (double)br.ReadSingle() : br.ReadDouble(),
                    0x6E => n == 4 ? br.ReadInt32() / 10000.0 : ((long)br.ReadInt32() << 32 | br.ReadUInt32()) / 10000.0,
                    0x6F => n == 4 ? DateText(new DateTime(1900, 1, 1).AddDays(br.ReadUInt16()).AddMinutes(br.ReadUInt16()))
                        : DateText(new DateTime(1900, 1, 1).AddDays(br.ReadInt32()).AddMilliseconds(Math.Round(br.ReadUInt32() * 10 / 3.0))),
                    _ => new Guid(b).ToString(),
                };
            }
            case 0xA5: case 0xAD: case 0xA7: case 0xAF: case 0xE7: case 0xEF: // varbinary, binary, varchar, char, nvarchar, nchar
            {
                int max = r.ReadUInt16();
                var coll = t is 0xA5 or 0xAD ? null : r.ReadBytes(5);
                byte[] b;
                if (max == 0xFFFF) b = Plp(r);
                else { int n = r.ReadUInt16(); b = n == 0xFFFF ? null : r.ReadBytes(n); }
                return b == null || coll == null ? b : t is 0xE7 or 0xEF ? Encoding.Unicode.GetString(b) : CodePage(coll).GetString(b);
            }
            case 0x22: case 0x23: case 0x63:                                // image, text, ntext
            {
                r.ReadInt32();
                var coll = t == 0x22 ? null : r.ReadBytes(5);
                int n = r.ReadInt32();
                if (n == -1) return null;
                var b = r.ReadBytes(n);
                return t == 0x22 ? b : t == 0x63 ? Encoding.Unicode.GetString(b) : CodePage(coll).GetString(b);
            }
            default: throw new NotSupportedException($"TDS parameter type 0x{t:X2} is not supported.");
        }
    }
}
