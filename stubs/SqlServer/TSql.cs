// Stand-in for Microsoft SQL Server: the T-SQL dialect this code sends, rewritten for SQLite.
// A batch is masked (string literals become \u0001n\u0002, [x] becomes "x", comments go), split
// into statements, and each statement passes through Steps, a list of small rewrites: to support
// more T-SQL, add a step there.
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

static class TSql
{
    public const RegexOptions I = RegexOptions.IgnoreCase | RegexOptions.CultureInvariant | RegexOptions.Singleline;
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    // A balanced "(...)" group.
    const string Bal = @"\((?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!))\)";
    // An operand known to be a string: a literal or a convert to a char type.
    const string Str = @"(?:\u0001\d+\u0002|tconvert(?=\('n?(?:var)?char)" + Bal + ")";
    // Any operand: literal, name or call, parenthesised expression.
    const string Opd = @"(?:\u0001\d+\u0002|[\w.@""]+\s*(?:" + Bal + ")?|" + Bal + ")";

    /// <summary>
    /// getdate becomes SQLite datetime text to the whole second, while SQL Server's getdate keeps
    /// fractions of a second. datalength becomes length, which counts characters of text, while SQL
    /// Server's datalength counts bytes, two per nvarchar character.
    /// </summary>
    public static readonly List<Func<string, SqliteConnection, string>> Steps = new()
    {
        (s, c) => Regex.Replace(s, @"(\bdbo|""dbo"")\s*\.", "", I),
        (s, c) => Regex.Replace(s, @"@@identity\b|\bscope_identity\s*\(\s*\)", "last_insert_rowid()", I),
        (s, c) => Regex.Replace(s, @"\bgetdate\s*\(\s*\)", "datetime('now','localtime')", I),
        (s, c) => Regex.Replace(s, @"\bisnull\s*\(", "ifnull(", I),
        (s, c) => Regex.Replace(s, @"\bobject_id\s*\(\s*(\u0001\d+\u0002)\s*\)", "(select id from sysobjects where name=$1)", I),
        (s, c) => Regex.Replace(s, @"\bdatalength\s*\(", "length(", I),
        (s, c) => Regex.Replace(s, @"\b0x([0-9a-f]*)\b", m => "X'" + (m.Groups[1].Length % 2 == 1 ? "0" : "") + m.Groups[1].Value + "'", I),
        (s, c) => Calls(s, "convert", a => $"tconvert('{a[0].Trim()}',{a[1]}{(a.Count > 2 ? "," + a[2] : "")})"),
        (s, c) => Calls(s, "cast", a => Regex.Replace(a[0], @"^(.*)\s+as\s+([\w\s(),]+)$", "tconvert('$2',$1)", I)),
        (s, c) => Regex.Replace(s, @"\bdatediff\s*\(\s*(\w+)\s*,", "datediff('$1',", I),
        (s, c) => ScalarSet(s),
        (s, c) => Top(s),
        (s, c) => NumericPlus(s, c),
        (s, c) => Concat(s),
        (s, c) => CreateTable(s),
        (s, c) => InsertColumns(s, c),
        (s, c) => UpdateFrom(s),
    };

    public static string Translate(string s, SqliteConnection c)
    {
        foreach (var f in Steps) s = f(s, c);
        return s.Trim();
    }

    static bool IsWord(char c) => char.IsLetterOrDigit(c) || c is '_' or '@' or '#' or '$';

    public static string Mask(string sql, List<string> lits)
    {
        var sb = new StringBuilder();
        for (int i = 0; i < sql.Length; i++)
        {
            char c = sql[i];
            if (c == '\'')
            {
                int j = i + 1;
                while (j < sql.Length && (sql[j] != '\'' || j + 1 < sql.Length && sql[j + 1] == '\'')) j += sql[j] == '\'' ? 2 : 1;
                if (sb.Length > 0 && sb[^1] is 'N' or 'n' && (sb.Length == 1 || !IsWord(sb[^2]))) sb.Length--;
                sb.Append('\u0001').Append(lits.Count).Append('\u0002');
                lits.Add(sql[(i + 1)..Math.Min(j, sql.Length)]);
                i = j;
            }
            else if (c == '[')
            {
                // "]]" inside [..] is one "]".
                int j = i + 1;
                while (j < sql.Length && (sql[j] != ']' || j + 1 < sql.Length && sql[j + 1] == ']')) j += sql[j] == ']' ? 2 : 1;
                sb.Append('"').Append(sql[(i + 1)..Math.Min(j, sql.Length)].Replace("]]", "]").Replace("\"", "\"\"")).Append('"');
                i = j;
            }
            else if (c == '-' && i + 1 < sql.Length && sql[i + 1] == '-')
            {
                int j = sql.IndexOf('\n', i);
                i = j < 0 ? sql.Length : j - 1;
            }
            else if (c == '/' && i + 1 < sql.Length && sql[i + 1] == '*')
            {
                int j = sql.IndexOf("*/", i + 2, StringComparison.Ordinal);
                i = j < 0 ? sql.Length : j + 1;
                sb.Append(' ');
            }
            else sb.Append(c);
        }
        return sb.ToString();
    }

    public static string Unmask(string s, List<string> lits) =>
        Regex.Replace(s, @"\u0001(\d+)\u0002", m => "'" + lits[int.Parse(m.Groups[1].Value)] + "'");

    static readonly HashSet<string> Starts = new() { "select", "insert", "update", "delete", "declare", "create", "drop", "alter", "if", "exec", "execute", "updatetext", "readtext", "truncate" };

    // Splits a masked batch at statement starts (and ';') outside parentheses.
    public static List<string> Split(string m)
    {
        var list = new List<string>();
        int depth = 0, start = 0;
        string first = null, prev = null;
        bool values = false;
        void Add(int end) { var t = m[start..end].Trim(); if (t.Length > 0) list.Add(t); first = prev = null; values = false; }
        for (int i = 0; i < m.Length; i++)
        {
            char c = m[i];
            if (c == '(') depth++;
            else if (c == ')') depth--;
            else if (c == ';' && depth == 0) { Add(i); start = i + 1; }
            else if (IsWord(c) && (i == 0 || !IsWord(m[i - 1]) && m[i - 1] is not '.' and not '"'))
            {
                int j = i;
                while (j < m.Length && IsWord(m[j])) j++;
                string w = m[i..j].ToLowerInvariant();
                if (depth == 0)
                {
                    bool body = w is "select" or "insert" or "update" or "delete";
                    bool split = first != null && Starts.Contains(w) && !(w == "select" && prev is "union" or "all" or "except" or "intersect")
                        && !(body && Regex.IsMatch(m[start..i], @"^\s*(create|alter)\s+(view|proc|procedure|trigger|function)\b", I))
                        && !(first == "alter" && w == "drop")
                        && !(w == "select" && first == "insert" && !values);
                    if (split) { Add(i); start = i; }
                    first ??= w;
                    if (w == "values") values = true;
                    prev = w;
                }
                i = j - 1;
            }
        }
        Add(m.Length);
        return list;
    }

    // Top-level (depth 0) helpers.
    public static int TopIndex(string s, string pattern, int start)
    {
        foreach (Match m in new Regex(pattern, I).Matches(s, start))
        {
            int d = 0;
            for (int i = 0; i < m.Index; i++) d += s[i] == '(' ? 1 : s[i] == ')' ? -1 : 0;
            if (d == 0) return m.Index;
        }
        return -1;
    }

    public static List<string> SplitTop(string s)
    {
        var l = new List<string>();
        int d = 0, from = 0;
        for (int i = 0; i < s.Length; i++)
        {
            if (s[i] == '(') d++;
            else if (s[i] == ')') d--;
            else if (s[i] == ',' && d == 0) { l.Add(s[from..i]); from = i + 1; }
        }
        l.Add(s[from..]);
        return l;
    }

    // Rewrites every call name(args) with f(args), outermost first.
    static string Calls(string s, string name, Func<List<string>, string> f)
    {
        var re = new Regex(@"\b" + name + @"\s*\(", I);
        for (Match m; (m = re.Match(s)).Success;)
        {
            int open = m.Index + m.Length - 1, d = 0, end = -1;
            for (int i = open; i < s.Length && end < 0; i++)
                if (s[i] == '(') d++;
                else if (s[i] == ')' && --d == 0) end = i;
            if (end < 0) break;
            s = s[..m.Index] + f(SplitTop(s[(open + 1)..end])) + s[(end + 1)..];
        }
        return s;
    }

    // select [distinct] top N ... -> select [distinct] ... LIMIT N (at the end of that select's scope).
    static string Top(string s)
    {
        var re = new Regex(@"\bselect\s+(distinct\s+)?top\s*(\(\s*)?(\d+|@\w+)(\s*\))?(\s+percent\b)?\s*", I);
        for (Match m; (m = re.Match(s)).Success;)
        {
            int d = 0, end = m.Index;
            for (; end < s.Length; end++) if (s[end] == '(') d++; else if (s[end] == ')' && --d < 0) break;
            // With PERCENT no LIMIT is added, so every row comes back, unlike SQL Server, which
            // returns only that percentage of the rows.
            string lim = m.Groups[5].Success ? "" : " LIMIT " + m.Groups[3].Value + " ";
            s = s[..m.Index] + "select " + m.Groups[1].Value + s[(m.Index + m.Length)..end] + lim + s[end..];
        }
        return s;
    }

    // update .. set c=(select col from ..): SQL Server refuses a subquery that gives more than one
    // row (error 512), SQLite takes the first; tone(count(*), col) refuses it too.
    static string ScalarSet(string s) => !Regex.IsMatch(s, @"^\s*update\b", I) ? s :
        Regex.Replace(s, @"=\s*\(\s*select\s+(?!top\b|distinct\b)([\w.""]+)\s+(from\b(?>[^()]+|\((?<d>)|\)(?<-d>))*(?(d)(?!)))\)",
            m => Regex.IsMatch(m.Groups[2].Value, @"\bgroup\s+by\b", I) ? m.Value : "=(select tone(count(*)," + m.Groups[1].Value + ") " + m.Groups[2].Value + ")", I);

    // col + 'n' or 'n' + col, col a number column of a table the statement names: numbers rank
    // above strings in T-SQL, so the literal becomes a number and + adds.
    static string NumericPlus(string s, SqliteConnection c)
    {
        if (!s.Contains('+') || !s.Contains('\u0001')) return s;
        var nums = new HashSet<string>(StringComparer.OrdinalIgnoreCase);
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "select m.name, p.name, p.type from sqlite_master m, pragma_table_info(m.name) p where m.type in ('table','view')";
            using var r = cmd.ExecuteReader();
            while (r.Read())
                if (Regex.IsMatch(r.GetString(2), @"^(\w*int|real|float|double|numeric|decimal|money|bit)\b", I) && Regex.IsMatch(s, @"(?<!\w)" + Regex.Escape(r.GetString(0)) + @"(?!\w)", I))
                    nums.Add(r.GetString(1));
        }
        if (nums.Count == 0) return s;
        bool IsNum(string name) => nums.Contains(name.Split('.')[^1].Trim('"'));
        s = Regex.Replace(s, @"(?<![\w.""])([\w.""]+)(\s*\+\s*)(\u0001\d+\u0002)", m => IsNum(m.Groups[1].Value) ? m.Groups[1].Value + m.Groups[2].Value + "tconvert('float'," + m.Groups[3].Value + ")" : m.Value, I);
        return Regex.Replace(s, @"(\u0001\d+\u0002)(\s*\+\s*)([\w.""]+)(?![\w.(""])", m => IsNum(m.Groups[3].Value) ? "tconvert('float'," + m.Groups[1].Value + ")" + m.Groups[2].Value + m.Groups[3].Value : m.Value, I);
    }

    // String + beside a string operand -> ||, then along the rest of that + chain.
    static string Concat(string s)
    {
        s = Regex.Replace(s, "(" + Str + @")\s*\+", "$1 ||", I);
        s = Regex.Replace(s, @"\+(\s*" + Str + ")", "||$1", I);
        for (string t = null; t != s;)
        {
            t = s;
            s = Regex.Replace(s, @"(\|\|\s*" + Opd + @")\s*\+", "$1 ||", I);
            s = Regex.Replace(s, @"\+(\s*" + Opd + @"\s*\|\|)", "||$1", I);
        }
        return s;
    }

    // CREATE TABLE x (id int IDENTITY(1,1) NOT NULL, c nvarchar(50) NULL, ...) ON [PRIMARY]
    static string CreateTable(string s)
    {
        var m = Regex.Match(s, @"^\s*create\s+table\s+([^\s(]+)\s*\(", I);
        if (!m.Success) return s;
        int open = m.Index + m.Length - 1, end = open, depth = 0;
        do depth += s[end] == '(' ? 1 : s[end] == ')' ? -1 : 0; while (depth > 0 && ++end < s.Length - 1);
        var defs = SplitTop(s[(open + 1)..end]);
        bool identity = defs.Any(d => Regex.IsMatch(d, @"\bidentity\b", I));
        var cols = new List<string>();
        foreach (var raw in defs)
        {
            string d = Regex.Replace(raw, @"\b(non)?clustered\b|\bwith\s*\([^)]*\)|\b(textimage_)?on\s+""?primary""?|\bcollate\s+\w+", "", I).Trim();
            if (Regex.IsMatch(d, @"^(constraint|primary|unique|foreign|check)\b", I))
            {
                if (!(identity && Regex.IsMatch(d, @"\bprimary\s+key\b", I))) cols.Add(d);
                continue;
            }
            var c = Regex.Match(d, @"^(""[^""]+""|\S+)\s+""?(\w+)""?\s*(\([^)]*\))?(.*)$", I);
            string name = c.Groups[1].Value, type = c.Groups[2].Value.ToLowerInvariant(), rest = c.Groups[4].Value;
            if (Regex.IsMatch(rest, @"\bidentity\b", I)) { cols.Add(name + " integer primary key autoincrement"); continue; }
            type = type switch
            {
                "money" or "smallmoney" or "decimal" or "numeric" or "float" or "real" => "real",
                "image" or "varbinary" or "binary" or "timestamp" => "blob",
                _ when Regex.IsMatch(type, "char|text|date|time|xml|uniqueidentifier|sysname") => type + " COLLATE SQLSERVER",
                _ => type,
            };
            cols.Add(name + " " + type + " " + rest.Trim());
        }
        return "CREATE TABLE " + m.Groups[1].Value + " (" + string.Join(", ", cols) + ")";
    }

    // insert into t values(...) into a table whose first column is an identity id: name the other columns.
    static string InsertColumns(string s, SqliteConnection c)
    {
        var m = Regex.Match(s, @"^\s*insert\s+(?:into\s+)?([\w""]+)\s*(?=values\b|select\b)", I);
        if (!m.Success) return s;
        var cols = new List<(string name, long pk, string type)>();
        using (var cmd = c.CreateCommand())
        {
            cmd.CommandText = "select name, pk, type from pragma_table_info(@t)";
            cmd.Parameters.AddWithValue("@t", m.Groups[1].Value.Trim('"'));
            using var r = cmd.ExecuteReader();
            while (r.Read()) cols.Add((r.GetString(0), r.GetInt64(1), r.GetString(2)));
        }
        if (cols.Count < 2 || cols[0].pk != 1 || !cols[0].type.Equals("integer", StringComparison.OrdinalIgnoreCase)) return s;
        return "insert into " + m.Groups[1].Value + "(" + string.Join(",", cols.Skip(1).Select(x => '"' + x.name + '"')) + ") " + s[(m.Index + m.Length)..];
    }

    // update t set .. from t, u where .. -> update t set .. from u where ..
    static string UpdateFrom(string s)
    {
        var m = Regex.Match(s, @"^\s*update\s+([\w""]+)\s+set\s", I);
        if (!m.Success) return s;
        string t = m.Groups[1].Value;
        int from = TopIndex(s, @"\bfrom\b", m.Length);
        if (from < 0) return s;
        int where = TopIndex(s, @"\bwhere\b", from);
        if (where < 0) where = s.Length;
        var rest = SplitTop(s[(from + 4)..where]).Select(x => x.Trim()).Where(x => !x.Equals(t, StringComparison.OrdinalIgnoreCase)).ToList();
        string set = Regex.Replace(s[m.Length..from], @"(^|,)(\s*)" + Regex.Escape(t) + @"\.", "$1$2", I);
        return s[..m.Length] + set + (rest.Count > 0 ? " from " + string.Join(", ", rest) + " " : " ") + s[where..];
    }

    // SQL functions registered on each SQLite connection.
    static DateTime? Date(object x) =>
        x is string s && (DateTime.TryParse(s, Inv, DateTimeStyles.AllowWhiteSpaces, out var d) || DateTime.TryParseExact(s.Trim(), "yyyyMMdd", Inv, 0, out d)) ? d : null;

    static double Num(string s) => s.Trim() == "" ? 0 : double.Parse(s, NumberStyles.Float, Inv);

    // convert(type, x[, style]) and cast(x as type).
    public static object Convert(string type, object x, object style)
    {
        if (x is null or DBNull) return null;
        var m = Regex.Match(type.Replace("\"", "").ToLowerInvariant(), @"^(\w+)\s*(?:\(\s*(\w+)\s*(?:,\s*(\d+))?\s*\))?");
        string name = m.Groups[1].Value, len = m.Groups[2].Value;
        // Binary input is always decoded as UTF-16 here, even for a varchar target, where SQL
        // Server reads one byte per character.
        string s = x is double d ? d.ToString("0.###############", Inv) : x is byte[] b ? Encoding.Unicode.GetString(b) : x.ToString();
        // Text with a fraction such as '1.5' is truncated to 1 here, where SQL Server fails to
        // convert that varchar to int.
        if (name.Contains("int") || name == "bit") return (long)Math.Truncate(Num(s));
        if (name is "decimal" or "numeric") return Math.Round(Num(s), m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0, MidpointRounding.AwayFromZero);
        if (name is "money" or "smallmoney") return Math.Round(Num(s), 4);
        if (name is "float" or "real") return Num(s);
        if (name.Contains("date") || name.Contains("time"))
            return Date(s) is DateTime t ? t.ToString(name == "date" ? "yyyy-MM-dd" : "yyyy-MM-dd HH:mm:ss", Inv)
                : throw new FormatException("Conversion failed when converting date and/or time from character string.");
        if (!name.Contains("char") && !name.Contains("text")) return x;
        // Without a style, date text comes back unchanged, unlike SQL Server's default style 0
        // ("mon dd yyyy hh:miAM"). Any style not listed, such as 103 (dd/mm/yyyy in SQL Server),
        // falls back to yyyy-MM-dd HH:mm:ss here.
        if (style is long st && Date(s) is DateTime dt)
            s = dt.ToString(st switch
            {
                23 => "yyyy-MM-dd", 111 => "yyyy/MM/dd", 112 => "yyyyMMdd", 102 => "yyyy.MM.dd", 101 => "MM/dd/yyyy",
                108 or 8 => "HH:mm:ss", 121 or 21 => "yyyy-MM-dd HH:mm:ss.fff", _ => "yyyy-MM-dd HH:mm:ss",
            }, Inv);
        int n = len == "" ? 30 : len == "max" ? int.MaxValue : int.Parse(len);
        return s.Length > n ? s[..n] : s;
    }

    // datediff(unit, a, b) over date text.
    public static object DateDiff(string unit, object a, object b)
    {
        // Text that does not parse as a date gives null here, where SQL Server raises a conversion
        // error. Any unit other than year or month is counted in days, so hour, minute, week or
        // quarter give a day count rather than SQL Server's count in that unit.
        if (Date(a) is not DateTime x || Date(b) is not DateTime y) return null;
        return unit.ToLowerInvariant() switch
        {
            "year" or "yy" or "yyyy" => (long)(y.Year - x.Year),
            "month" or "mm" or "m" => (long)((y.Year - x.Year) * 12 + y.Month - x.Month),
            _ => (long)(y.Date - x.Date).TotalDays,
        };
    }

    public static void Register(SqliteConnection c)
    {
        c.CreateCollation("SQLSERVER", (a, b) => string.Compare(a.TrimEnd(' '), b.TrimEnd(' '), StringComparison.OrdinalIgnoreCase));
        c.CreateFunction("tconvert", (string t, object x) => Convert(t, x, null));
        c.CreateFunction("tconvert", (string t, object x, object st) => Convert(t, x, st));
        c.CreateFunction("tone", (long n, object x) => n > 1 ? throw new InvalidOperationException("Subquery returned more than 1 value.") : x);
        c.CreateFunction("datediff", (string u, object a, object b) => DateDiff(u, a, b));
    }
}
