// Stand-in for Microsoft SQL Server: one client connection speaking TDS 7.4 (PRELOGIN without TLS,
// LOGIN7, SQL batch, RPC sp_executesql, ATTENTION), each statement run on its own SQLite connection.
using System.Collections.Concurrent;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

sealed class Session
{
    static readonly byte[] Collation = { 0x04, 0x08, 0xD0, 0x00, 0x00 }; // Chinese_PRC_CI_AS
    static readonly object LogLock = new();
    readonly Stream net;
    readonly Dictionary<string, string> opt;
    readonly SqliteConnection db;
    readonly MemoryStream buf = new();
    readonly BinaryWriter w;
    int packetSize = 4096, lastDone = -1;
    volatile bool cancel;
    bool xactAbort;
    byte packetId;

    public Session(Stream net, Dictionary<string, string> opt)
    {
        this.net = net;
        this.opt = opt;
        w = new BinaryWriter(buf);
        db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = opt["db"], Pooling = false, DefaultTimeout = 60 }.ToString());
        TSql.Register(db);
        db.Open();
        using var cmd = db.CreateCommand();
        cmd.CommandText = "pragma journal_mode=wal; pragma busy_timeout=60000; create temp view if not exists sysobjects as select name collate SQLSERVER as name, " +
            "case type when 'table' then 'U' else 'V' end as xtype, case type when 'table' then 'U' else 'V' end as type, rowid as id " +
            "from main.sqlite_master where type in ('table','view')";
        cmd.ExecuteNonQuery();
    }

    public void Run()
    {
        // A reader thread takes the client's messages, so an ATTENTION can interrupt a running statement.
        var queue = new BlockingCollection<(byte type, byte[] msg)>();
        var reader = new Thread(() =>
        {
            try
            {
                for (byte[] m; (m = Read(out byte t)) != null; queue.Add((t, m)))
                    if (t == 6) { cancel = true; SQLitePCL.raw.sqlite3_interrupt(db.Handle); }
            }
            catch (Exception) { }
            cancel = true; // the client has gone: stop what runs for it
            SQLitePCL.raw.sqlite3_interrupt(db.Handle);
            queue.CompleteAdding();
        }) { IsBackground = true };
        reader.Start();
        try
        {
            foreach (var (type, msg) in queue.GetConsumingEnumerable())
            {
                var r = new BinaryReader(new MemoryStream(msg, 0, msg.Length, false, true), Encoding.Unicode);
                try
                {
                    switch (type)
                    {
                        case 18: PreLogin(); break;
                        case 16: if (!Login(msg)) { Send(); return; } break;
                        case 1: r.ReadBytes(r.ReadInt32() - 4); Exec(Encoding.Unicode.GetString(r.ReadBytes(msg.Length - (int)r.BaseStream.Position)), new(StringComparer.OrdinalIgnoreCase), 0xFD); break;
                        case 3: r.ReadBytes(r.ReadInt32() - 4); Rpc(r); break;
                        case 6: cancel = false; buf.SetLength(0); Done(0xFD, 0x20, 0, 0); break;
                        default: throw new NotSupportedException("Unsupported TDS message type " + type);
                    }
                }
                catch (Exception e) when (e is not IOException)
                {
                    buf.SetLength(0);
                    Error(50000, e.Message);
                    Done(0xFD, 2, 0, 0);
                }
                Send();
            }
        }
        catch (Exception e) when (e is IOException or ObjectDisposedException) { }
        finally { net.Dispose(); reader.Join(); db.Dispose(); }
    }

    byte[] Read(out byte type)
    {
        var msg = new MemoryStream();
        type = 0;
        var h = new byte[8];
        do
        {
            if (!Fill(h)) return null;
            type = h[0];
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            if (!Fill(body)) return null;
            msg.Write(body);
        } while ((h[1] & 1) == 0);
        return msg.ToArray();
    }

    bool Fill(byte[] b)
    {
        for (int n = 0, k; n < b.Length; n += k) if ((k = net.Read(b, n, b.Length - n)) == 0) return false;
        return true;
    }

    // Sends what was written to buf as type-4 packets of the negotiated size.
    void Send()
    {
        var data = buf.ToArray();
        buf.SetLength(0);
        lastDone = -1;
        if (net == null || data.Length == 0) return;
        int max = packetSize - 8;
        for (int off = 0; off < data.Length; off += max)
        {
            int n = Math.Min(max, data.Length - off);
            var p = new byte[n + 8];
            p[0] = 4; p[1] = (byte)(off + n >= data.Length ? 1 : 0); p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[5] = 51; p[6] = ++packetId;
            Array.Copy(data, off, p, 8, n);
            net.Write(p);
        }
        net.Flush();
    }

    void BVar(string s)
    {
        if (s.Length > 128) s = s[..128]; // column names made from long expressions
        w.Write((byte)s.Length);
        w.Write(Encoding.Unicode.GetBytes(s));
    }

    // A token with a USHORT length in front of its body.
    void Token(byte token, Action body)
    {
        w.Write(token);
        long at = buf.Position;
        w.Write((ushort)0);
        body();
        long end = buf.Position;
        buf.Position = at;
        w.Write((ushort)(end - at - 2));
        buf.Position = end;
    }

    void EnvChange(byte type, string now, string old) => Token(0xE3, () => { w.Write(type); BVar(now); BVar(old); });

    void Error(int number, string msg) => Token(0xAA, () =>
    {
        w.Write(number); w.Write((byte)1); w.Write((byte)(number == 18456 ? 14 : 16));
        w.Write((ushort)msg.Length); w.Write(Encoding.Unicode.GetBytes(msg));
        BVar("SqlServerStandIn"); BVar(""); w.Write(1);
    });

    void Done(byte token, ushort status, ushort cmd, long rows)
    {
        w.Write(token);
        lastDone = (int)buf.Position;
        w.Write(status); w.Write(cmd); w.Write(rows);
    }

    void PreLogin()
    {
        // VERSION, ENCRYPTION = NOT_SUP, INSTOPT, THREADID, MARS; offsets count from the payload start.
        byte[] data = { 11, 0, 0x0B, 0xB8, 0, 0, 2, 0, 0 };
        int[] lens = { 6, 1, 1, 0, 1 };
        int off = lens.Length * 5 + 1;
        // No TLS is ever set up here, unlike SQL Server, which can encrypt the login or the whole
        // connection.
        for (int i = 0; i < lens.Length; off += lens[i], i++) w.Write(new[] { (byte)i, (byte)(off >> 8), (byte)off, (byte)0, (byte)lens[i] });
        w.Write((byte)0xFF);
        w.Write(data);
    }

    bool Login(byte[] m)
    {
        string Str(int at) => Encoding.Unicode.GetString(m, BitConverter.ToUInt16(m, at), BitConverter.ToUInt16(m, at + 2) * 2);
        string user = Str(40), database = Str(68);
        var pwd = new byte[BitConverter.ToUInt16(m, 46) * 2];
        for (int i = 0; i < pwd.Length; i++) { int b = m[BitConverter.ToUInt16(m, 44) + i] ^ 0xA5; pwd[i] = (byte)((b << 4 | b >> 4) & 0xFF); }
        // A missing --user or --password option leaves that part unchecked, so any name or
        // password logs in, unlike SQL Server, which always authenticates the login.
        if (opt.TryGetValue("user", out var u) && !u.Equals(user, StringComparison.OrdinalIgnoreCase) || opt.TryGetValue("password", out var p) && p != Encoding.Unicode.GetString(pwd))
        {
            Error(18456, $"Login failed for user '{user}'.");
            Done(0xFD, 2, 0, 0);
            return false;
        }
        // The database named at login is only echoed back, and every session uses the one SQLite
        // file; SQL Server switches to that database and fails the login if it cannot open it.
        EnvChange(1, database == "" ? "master" : database, "master");
        Token(0xE3, () => { w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0); });
        EnvChange(2, "us_english", "");
        Token(0xAD, () => { w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 }); BVar("Microsoft SQL Server"); w.Write(new byte[] { 11, 0, 0x0B, 0xB8 }); });
        int size = (int)Math.Clamp(BitConverter.ToUInt32(m, 8), 512, 32767);
        EnvChange(4, size.ToString(), "4096");
        Done(0xFD, 0, 0, 0);
        Send();
        packetSize = size;
        return true;
    }

    void Rpc(BinaryReader r)
    {
        int len = r.ReadUInt16();
        string proc = len == 0xFFFF ? (r.ReadUInt16() == 10 ? "sp_executesql" : "?") : new string(r.ReadChars(len));
        r.ReadUInt16();
        var args = new List<(string name, object value)>();
        while (r.BaseStream.Position < r.BaseStream.Length && ((MemoryStream)r.BaseStream).GetBuffer()[r.BaseStream.Position] is not 0x80 and not 0xFF)
        {
            string name = new(r.ReadChars(r.ReadByte()));
            r.ReadByte();
            args.Add((name.StartsWith('@') ? name : "@" + name, Tds.ReadValue(r)));
        }
        // Only sp_executesql is run, and any other procedure gives error 2812, while SQL Server
        // would run a stored procedure of that name.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) || args.Count == 0)
        {
            Error(2812, $"Could not find stored procedure '{proc}'.");
            Done(0xFE, 2, 0, 0);
            return;
        }
        var vars = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
        foreach (var a in args.Skip(2)) vars[a.name] = a.value;
        Exec(args[0].value as string ?? "", vars, 0xFF);
        w.Write((byte)0x79); w.Write(0);
        Done(0xFE, 0, 0, 0);
    }

    // Runs a batch: one result or DONE token per statement; a failing statement does not stop the rest.
    void Exec(string sql, Dictionary<string, object> vars, byte done)
    {
        var lits = new List<string>();
        bool skip = false;
        foreach (var st in TSql.Split(TSql.Mask(sql, lits)))
        {
            if (cancel) break;
            if (skip) { skip = false; continue; }
            string t = st;
            try
            {
                t = TSql.Translate(st, db);
                skip = !Statement(t, lits, vars, done);
            }
            catch (Exception e)
            {
                string msg = e is SqliteException ? Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.$", "$1", RegexOptions.Singleline) : e.Message;
                // A failing statement gets only error 207, 208, 102 or 50000, picked by matching
                // SQLite's message text, and the message itself is SQLite's wording rather than
                // SQL Server's.
                int num = Regex.IsMatch(msg, "no such column|has no column") ? 207 : Regex.IsMatch(msg, "no such table") ? 208 : Regex.IsMatch(msg, "syntax error") ? 102 : 50000;
                Error(num, msg);
                Done(done, 3, 0, 0);
                if (net == null) Console.Error.WriteLine("schema: " + msg + "\n  " + TSql.Unmask(st, lits));
                if (opt.TryGetValue("errors", out var file))
                    lock (LogLock) File.AppendAllText(file, TSql.Unmask(st, lits) + "\n-> " + TSql.Unmask(t, lits) + "\n!! " + msg + "\n\n");
                // set xact_abort on: an error inside a transaction rolls it back and ends the batch.
                if (xactAbort && SQLitePCL.raw.sqlite3_get_autocommit(db.Handle) == 0) { Query("rollback", lits, vars); break; }
            }
        }
        if (done == 0xFD && lastDone < 0) Done(0xFD, 0, 0, 0);
        else if (done == 0xFD) buf.GetBuffer()[lastDone] &= 0xFE; // the last DONE of a batch has no MORE bit
    }

    // Runs one translated statement; returns false when an IF condition is false (skip the next one).
    bool Statement(string t, List<string> lits, Dictionary<string, object> vars, byte done)
    {
        string kw = Regex.Match(t, @"^\w+").Value.ToLowerInvariant();
        Match m;
        if (kw == "declare")
        {
            foreach (Match v in Regex.Matches(t, @"(?:declare|,)\s*(@\w+)", TSql.I)) vars[v.Groups[1].Value] = null;
            return true;
        }
        if (kw == "if") return Convert.ToInt64(Query("select case when (" + t[2..] + ") then 1 else 0 end", lits, vars).rows[0][0]) == 1;
        if ((m = Regex.Match(t, @"^select\s+(@\w+\s*=.*)$", TSql.I)).Success)
        {
            // select @v = expr, ... [from ...]: textptr(col) is the rowid.
            int from = TSql.TopIndex(t, @"\bfrom\b", 0);
            var sets = TSql.SplitTop(from < 0 ? m.Groups[1].Value : t[m.Groups[1].Index..from]).Select(a => Regex.Match(a, @"^\s*(@\w+)\s*=(.*)$", TSql.I)).ToList();
            var q = Query("select " + string.Join(",", sets.Select(a => Regex.Replace(a.Groups[2].Value, @"\btextptr\s*\([^)]*\)", "rowid", TSql.I))) + " " + (from < 0 ? "" : t[from..]), lits, vars);
            if (q.rows.Count > 0) for (int i = 0; i < sets.Count; i++) vars[sets[i].Groups[1].Value] = q.rows[^1][i];
            Done(done, 0x11, 0xC1, q.rows.Count);
            return true;
        }
        if ((m = Regex.Match(t, @"^(updatetext|readtext)\s+([\w""]+)\s*\.\s*([\w""]+)\s+(\S+)\s+(\S+)\s+(\S+)\s*(\S*)", TSql.I)).Success)
        {
            // updatetext t.col @ptr offset deletelength data / readtext t.col @ptr offset size: the pointer is a rowid.
            object Eval(string e) => Query("select " + e, lits, vars).rows[0][0];
            string table = m.Groups[2].Value, col = m.Groups[3].Value;
            // A text pointer here is the row's rowid, so textptr, readtext and updatetext find the
            // value by rowid, unlike SQL Server, whose pointers are 16-byte binary values.
            vars["@textptr_row"] = Eval(m.Groups[4].Value) ?? throw new Exception("NULL textptr (text, ntext, or image pointer) passed to " + kw + " function.");
            var old = Query($"select {col} from {table} where rowid=@textptr_row", lits, vars).rows.FirstOrDefault()?[0] switch { byte[] b => b, string s => Encoding.Unicode.GetBytes(s), _ => Array.Empty<byte>() };
            int off = Eval(m.Groups[5].Value) is object o ? Math.Min(Convert.ToInt32(o), old.Length) : old.Length;
            if (kw == "readtext")
            {
                var part = old[off..Math.Min(old.Length, off + Convert.ToInt32(Eval(m.Groups[6].Value)))];
                Result(new[] { col.Trim('"') }, new[] { "blob" }, new List<object[]> { new object[] { part } }, done);
                return true;
            }
            int del = Eval(m.Groups[6].Value) is object dl ? Math.Min(Convert.ToInt32(dl), old.Length - off) : old.Length - off;
            var data = Eval(m.Groups[7].Value) switch { byte[] b => b, string s => Encoding.Unicode.GetBytes(s), _ => Array.Empty<byte>() };
            vars["@textptr_value"] = old[..off].Concat(data).Concat(old[(off + del)..]).ToArray();
            Query($"update {table} set {col}=@textptr_value where rowid=@textptr_row", lits, vars);
            Done(done, 1, 0xC5, 0);
            return true;
        }
        if ((m = Regex.Match(t, @"^set\s+xact_abort\s+(on|off)$", TSql.I)).Success)
        {
            xactAbort = m.Groups[1].Value.Equals("on", StringComparison.OrdinalIgnoreCase);
            Done(done, 0, 0, 0);
            return true;
        }
        if (Regex.IsMatch(t, @"^(begin\s+tran(saction)?|(commit|rollback)(\s+tran(saction)?)?)$", TSql.I)) t = kw;
        var res = Query(t, lits, vars);
        if (res.names != null) Result(res.names, res.types, res.rows, done);
        else if (kw is "insert" or "update" or "delete") Done(done, 0x11, (ushort)(kw == "insert" ? 0xC3 : kw == "delete" ? 0xC4 : 0xC5), res.changes);
        else Done(done, 1, 0, 0);
        return true;
    }

    (string[] names, string[] types, List<object[]> rows, int changes) Query(string t, List<string> lits, Dictionary<string, object> vars)
    {
        using var cmd = db.CreateCommand();
        cmd.CommandText = TSql.Unmask(t, lits);
        foreach (var p in Regex.Matches(t, @"(?<!@)@\w+").Select(x => x.Value).Distinct())
            if (vars.TryGetValue(p, out var v)) cmd.Parameters.AddWithValue(p, v ?? DBNull.Value);
            else throw new Exception($"Must declare the scalar variable \"{p}\".");
        using var r = cmd.ExecuteReader();
        var rows = new List<object[]>();
        if (r.FieldCount == 0) return (null, null, rows, r.RecordsAffected);
        var names = Enumerable.Range(0, r.FieldCount).Select(r.GetName).ToArray();
        var types = Enumerable.Range(0, r.FieldCount).Select(r.GetDataTypeName).ToArray();
        while (r.Read())
        {
            var row = new object[r.FieldCount];
            r.GetValues(row);
            rows.Add(row.Select(x => x is DBNull ? null : x).ToArray());
        }
        return (names, types, rows, rows.Count);
    }

    // COLMETADATA + ROWs + DONE. Column kinds: i int, l bigint, f float, t bit, s nvarchar(max), b varbinary(max).
    void Result(string[] names, string[] decl, List<object[]> rows, byte done)
    {
        var kinds = new char[names.Length];
        for (int c = 0; c < names.Length; c++)
        {
            var vals = rows.Select(x => x[c]).Where(x => x != null).ToList();
            string d = decl[c] is "INTEGER" or "REAL" or "TEXT" or "BLOB" ? "" : decl[c].ToLowerInvariant(); // "" = no declared type
            // Columns go out only as int, bigint, float, bit, nvarchar(max) or varbinary(max),
            // chosen from the SQLite declared type and the values. So a datetime column arrives as
            // nvarchar(max) text, and a decimal or money column holding numbers arrives as float.
            // SQL Server sends each column's own type.
            char k = d.Contains("bigint") ? 'l' : d.Contains("int") ? 'i' : d == "bit" ? 't' : Regex.IsMatch(d, "real|floa|doub|money|decimal|numeric") ? 'f'
                : Regex.IsMatch(d, "blob|image|binary") ? 'b' : d == "" ? '?' : 's';
            bool Fits(char k) => vals.All(v => k switch
            {
                'i' => v is long n && n >= int.MinValue && n <= int.MaxValue, 'l' => v is long, 't' => v is long n2 && n2 is 0 or 1,
                'f' => v is long or double, 'b' => v is byte[], _ => true,
            });
            if (k == '?' || !Fits(k)) k = vals.Count == 0 ? 's' : Fits('i') ? 'i' : Fits('l') ? 'l' : Fits('f') ? 'f' : Fits('b') ? 'b' : 's';
            kinds[c] = k;
        }
        w.Write((byte)0x81); w.Write((ushort)names.Length);
        for (int c = 0; c < names.Length; c++)
        {
            w.Write(0); w.Write((ushort)1);
            switch (kinds[c])
            {
                case 'i': w.Write(new byte[] { 0x26, 4 }); break;
                case 'l': w.Write(new byte[] { 0x26, 8 }); break;
                case 'f': w.Write(new byte[] { 0x6D, 8 }); break;
                case 't': w.Write(new byte[] { 0x68, 1 }); break;
                case 's': w.Write(new byte[] { 0xE7, 0xFF, 0xFF }); w.Write(Collation); break;
                default: w.Write(new byte[] { 0xA5, 0xFF, 0xFF }); break;
            }
            BVar(names[c]);
        }
        foreach (var row in rows)
        {
            w.Write((byte)0xD1);
            for (int c = 0; c < names.Length; c++)
            {
                object v = row[c];
                switch (kinds[c])
                {
                    case 'i': if (v == null) w.Write((byte)0); else { w.Write((byte)4); w.Write((int)(long)v); } break;
                    case 'l': if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write((long)v); } break;
                    case 'f': if (v == null) w.Write((byte)0); else { w.Write((byte)8); w.Write(Convert.ToDouble(v)); } break;
                    case 't': if (v == null) w.Write((byte)0); else { w.Write((byte)1); w.Write((byte)(long)v); } break;
                    case 's': Plp(v == null ? null : Encoding.Unicode.GetBytes(v is double d ? d.ToString("R", System.Globalization.CultureInfo.InvariantCulture) : v is byte[] b ? Convert.ToHexString(b) : v.ToString())); break;
                    default: Plp(v as byte[]); break;
                }
            }
        }
        Done(done, 0x11, 0xC1, rows.Count);
    }

    void Plp(byte[] b)
    {
        if (b == null) { w.Write(ulong.MaxValue); return; }
        w.Write((ulong)b.Length);
        if (b.Length > 0) { w.Write(b.Length); w.Write(b); }
        w.Write(0);
    }

    // Runs a script (the schema) with no client: errors go to stderr and --errors.
    public void Script(string sql) { Exec(sql, new(StringComparer.OrdinalIgnoreCase), 0xFD); buf.SetLength(0); db.Dispose(); }
}
