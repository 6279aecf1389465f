// Stand-in for SQL Server used to run and test the site on machines without SQL Server: speaks TDS 7.4 to System.Data.SqlClient and runs the SQL on SQLite.
// One TDS connection: PRELOGIN, LOGIN7, SQL batches, sp_executesql RPCs and attentions; no encryption.
using System.Globalization;
using System.Net.Sockets;
using System.Text;
using Microsoft.Data.Sqlite;

/// <summary>
/// Answers SqlClient's TDS messages one at a time over one socket: each request is read whole,
/// answered into a token buffer and sent back as packets, with the SQL run on SQLite through
/// Sql.Run.
/// </summary>
class TdsSession(TcpClient client, SqliteConnection db)
{
    static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    static readonly Encoding Ucs2 = Encoding.Unicode;
    readonly Stream net = client.GetStream();
    readonly MemoryStream o = new(); // tokens of the response being built
    int packetSize = 4096;

    public void Serve()
    {
        try
        {
            using (client)
                while (true)
                {
                    var (type, msg) = Receive();
                    try { Handle(type, msg); }
                    catch (Exception e) when (e is not IOException) { o.SetLength(0); Error(50000, e.Message); Done(0xFD, 2, 0, 0); }
                    Send();
                }
        }
        catch (Exception e) when (e is IOException or EndOfStreamException or SocketException or ObjectDisposedException) { }
    }

    // Reads one message (one or more packets up to the end-of-message bit); status bits 0x08/0x10 (reset connection) need nothing.
    (int, byte[]) Receive()
    {
        var msg = new MemoryStream();
        var h = new byte[8];
        while (true)
        {
            net.ReadExactly(h);
            var body = new byte[(h[2] << 8 | h[3]) - 8];
            net.ReadExactly(body);
            msg.Write(body);
            if ((h[1] & 1) != 0) return (h[0], msg.ToArray());
        }
    }

    void Send()
    {
        var data = o.ToArray();
        o.SetLength(0);
        byte id = 1;
        for (int p = 0; p < data.Length || p == 0; id++)
        {
            int n = Math.Min(packetSize - 8, data.Length - p);
            bool last = p + n >= data.Length;
            net.Write(new byte[] { 4, (byte)(last ? 1 : 0), (byte)((n + 8) >> 8), (byte)(n + 8), 0, 51, id, 0 });
            net.Write(data, p, n);
            p += n;
            if (last) break;
        }
        net.Flush();
    }

    void Handle(int type, byte[] m)
    {
        switch (type)
        {
            case 0x12: // PRELOGIN: VERSION, ENCRYPTION=NOT_SUP, INSTOPT, MARS=off
                // Encryption is always declined here, so a client that requires it cannot connect;
                // SQL Server can negotiate TLS.
                o.Write(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF, 15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
                break;
            case 0x10: Login(m); break;
            case 0x01: // SQL batch: ALL_HEADERS, then the text
                int h = BitConverter.ToInt32(m, 0);
                Execute(Ucs2.GetString(m, h, m.Length - h), null, false);
                break;
            case 0x03: Rpc(m); break;
            case 0x06: Done(0xFD, 0x20, 0, 0); break; // ATTENTION: everything was answered already
            // Other message types, such as the transaction manager requests that SqlClient sends
            // for BeginTransaction, are refused here; SQL Server handles them.
            default: throw new NotSupportedException("TDS message type " + type + " is not supported");
        }
    }

    void Login(byte[] m)
    {
        // The user name and password are never checked, and the requested database is echoed back
        // unchecked, whereas SQL Server rejects bad credentials or an unknown database.
        packetSize = BitConverter.ToInt32(m, 8);
        if (packetSize < 512 || packetSize > 32767) packetSize = 4096;
        string dbName = Ucs2.GetString(m, BitConverter.ToUInt16(m, 68), BitConverter.ToUInt16(m, 70) * 2);
        EnvChange(1, dbName == "" ? "master" : dbName, "master");
        EnvChange(2, "us_english", "");
        Token(0xE3, () => { B(7); B(5); o.Write(Collation); B(0); });
        Token(0xAD, () => { B(1); o.Write(new byte[] { 0x74, 0, 0, 4 }); BVarChar("Microsoft SQL Server"); o.Write(new byte[] { 15, 0, 0x07, 0xD0 }); });
        EnvChange(4, packetSize.ToString(), packetSize.ToString());
        Done(0xFD, 0, 0, 0);
    }

    // RPC: only sp_executesql (ProcID 10 or by name): @stmt, @params, then the parameter values.
    void Rpc(byte[] m)
    {
        int p = BitConverter.ToInt32(m, 0), nameLen = BitConverter.ToUInt16(m, p);
        string proc = nameLen == 0xFFFF ? (BitConverter.ToUInt16(m, p + 2) == 10 ? "sp_executesql" : "proc id " + BitConverter.ToUInt16(m, p + 2)) : Ucs2.GetString(m, p + 2, nameLen * 2);
        p += nameLen == 0xFFFF ? 4 : 2 + nameLen * 2;
        // Only sp_executesql runs here; SQL Server runs any stored procedure named in an RPC.
        if (!proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase) && !proc.Equals("sys.sp_executesql", StringComparison.OrdinalIgnoreCase))
            throw new NotSupportedException("procedure " + proc + " is not supported");
        p += 2; // option flags
        var ps = new List<(string, object)>();
        while (p < m.Length && m[p] != 0x80 && m[p] != 0xFF)
        {
            int n = m[p++];
            string name = Ucs2.GetString(m, p, n * 2);
            p += n * 2 + 1; // name, status flags
            ps.Add((name, Value(m, ref p)));
        }
        Execute((string)ps[0].Item2, ps.Skip(2).ToList(), true);
    }

    // One parameter's TYPE_INFO and value.
    static object Value(byte[] m, ref int p)
    {
        byte t = m[p++];
        switch (t)
        {
            case 0x26: case 0x68: case 0x6D: // INTN, BITN, FLTN
                int len = m[p + 1];
                p += 2 + len;
                if (len == 0) return null;
                int q = p - len;
                if (t == 0x6D) return len == 4 ? BitConverter.ToSingle(m, q) : BitConverter.ToDouble(m, q);
                return len == 1 ? m[q] : len == 2 ? BitConverter.ToInt16(m, q) : len == 4 ? BitConverter.ToInt32(m, q) : BitConverter.ToInt64(m, q);
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD: case 0x63: case 0x23: // (N)VARCHAR, (N)CHAR, VARBINARY, BINARY, NTEXT, TEXT
                bool text = t == 0x63 || t == 0x23, plp = !text && BitConverter.ToUInt16(m, p) == 0xFFFF;
                p += (text ? 4 : 2) + (t == 0xA5 || t == 0xAD ? 0 : 5); // max length, collation
                byte[] d;
                if (plp) d = Plp(m, ref p);
                else
                {
                    int l = text ? BitConverter.ToInt32(m, p) : BitConverter.ToUInt16(m, p);
                    p += text ? 4 : 2;
                    if (l == -1 || (!text && l == 0xFFFF)) return null;
                    d = m[p..(p + l)];
                    p += l;
                }
                if (d == null) return null;
                return t is 0xE7 or 0xEF or 0x63 ? Ucs2.GetString(d) : t is 0xA5 or 0xAD ? d : Encoding.GetEncoding(1252).GetString(d);
            // Date, time, decimal, GUID and other parameter types are refused here, though SQL
            // Server accepts them.
            default: throw new NotSupportedException($"parameter type 0x{t:X2} is not supported");
        }
    }

    static byte[] Plp(byte[] m, ref int p)
    {
        ulong total = BitConverter.ToUInt64(m, p);
        p += 8;
        if (total == ulong.MaxValue) return null;
        var d = new MemoryStream();
        for (int n; (n = BitConverter.ToInt32(m, p)) != 0; p += n) { p += 4; d.Write(m, p, n); }
        p += 4;
        return d.ToArray();
    }

    void Execute(string sql, List<(string, object)> ps, bool rpc)
    {
        List<ResultSet> sets;
        int affected;
        try { (sets, affected) = Sql.Run(db, sql, ps); }
        catch (SqliteException e)
        {
            string s = e.Message;
            Error(s.Contains("no such table") ? 208 : s.Contains("no such column") ? 207 : s.Contains("syntax error") ? 102 : 50000, s);
            Done(rpc ? 0xFE : 0xFD, 2, 0, 0);
            return;
        }
        int done = rpc ? 0xFF : 0xFD; // DONEINPROC inside sp_executesql
        foreach (var set in sets)
        {
            var kinds = Enumerable.Range(0, set.Names.Length).Select(c => Kind(set, c)).ToArray();
            B(0x81); U16(kinds.Length); // COLMETADATA
            for (int c = 0; c < kinds.Length; c++)
            {
                o.Write(new byte[] { 0, 0, 0, 0, 1, 0 }); // user type, flags: nullable
                switch (kinds[c])
                {
                    case 'i': B(0x26); B(4); break;
                    case 'I': B(0x26); B(8); break;
                    case 'f': B(0x6D); B(8); break;
                    case 's': case 'S': B(0xE7); U16(kinds[c] == 's' ? 8000 : 0xFFFF); o.Write(Collation); break;
                    default: B(0xA5); U16(kinds[c] == 'b' ? 8000 : 0xFFFF); break;
                }
                BVarChar(set.Names[c]);
            }
            foreach (var row in set.Rows)
            {
                B(0xD1);
                for (int c = 0; c < kinds.Length; c++) Cell(kinds[c], row[c]);
            }
            Done(done, 0x11, 0xC1, set.Rows.Count); // DONE_MORE | DONE_COUNT, SELECT
        }
        if (affected >= 0) Done(done, 0x11, 0xC3, affected);
        Done(rpc ? 0xFE : 0xFD, 0, 0, 0);
    }

    // Column type: i int, I bigint, f float, s nvarchar(4000), S nvarchar(max), b varbinary(8000), B varbinary(max).
    static char Kind(ResultSet set, int c)
    {
        // Only int, bigint, float, nvarchar and varbinary columns are ever sent, chosen from
        // SQLite's declared type and the values present, so bit or datetime columns reach the
        // client as other types.
        string decl = set.Decl[c].ToLowerInvariant();
        bool str = false, bin = false, real = false, big = false, num = false, max = false;
        foreach (var row in set.Rows)
            switch (row[c])
            {
                case string s: str = true; max |= s.Length > 4000; break;
                case byte[] b: bin = true; max |= b.Length > 8000; break;
                case double: real = num = true; break;
                case long l: num = true; big |= l < int.MinValue || l > int.MaxValue; break;
            }
        if (str || (bin && num) || decl.Contains("char") || decl.Contains("text") || decl.Contains("clob")) return max || set.Rows.Any(r => r[c] != null && Str(r[c]).Length > 4000) ? 'S' : 's';
        if (bin) return max ? 'B' : 'b';
        if (real) return 'f';
        if (num) return big ? 'I' : 'i';
        return decl.Contains("int") ? 'i' : decl.Contains("real") || decl.Contains("floa") || decl.Contains("doub") ? 'f' : decl.Contains("blob") || decl.Contains("binary") ? 'b' : 's';
    }

    static string Str(object v) => v as string ?? (v is byte[] b ? Encoding.UTF8.GetString(b) : Convert.ToString(v, CultureInfo.InvariantCulture));

    void Cell(char kind, object v)
    {
        if (kind is 'i' or 'I' or 'f')
        {
            if (v == null) { B(0); return; }
            B(kind == 'i' ? 4 : 8);
            o.Write(kind == 'i' ? BitConverter.GetBytes(Convert.ToInt32(v)) : kind == 'I' ? BitConverter.GetBytes(Convert.ToInt64(v)) : BitConverter.GetBytes(Convert.ToDouble(v)));
            return;
        }
        byte[] d = v == null ? null : kind is 's' or 'S' ? Ucs2.GetBytes(Str(v)) : (byte[])v;
        if (kind is 's' or 'b') { U16(d?.Length ?? 0xFFFF); if (d != null) o.Write(d); return; }
        o.Write(BitConverter.GetBytes(d == null ? ulong.MaxValue : (ulong)d.Length)); // PLP: total, one chunk, terminator
        if (d == null) return;
        if (d.Length > 0) { o.Write(BitConverter.GetBytes(d.Length)); o.Write(d); }
        o.Write(new byte[4]);
    }

    void Error(int number, string msg) => Token(0xAA, () =>
    {
        o.Write(BitConverter.GetBytes(number)); B(1); B(16); // state, class
        U16(msg.Length); o.Write(Ucs2.GetBytes(msg));
        BVarChar("TdsServer"); BVarChar(""); o.Write(BitConverter.GetBytes(1));
    });

    void Done(int token, int status, int cmd, long count)
    {
        B(token); U16(status); U16(cmd); o.Write(BitConverter.GetBytes(count));
    }

    void EnvChange(byte type, string now, string old) => Token(0xE3, () => { B(type); BVarChar(now); BVarChar(old); });

    // A token with a 2-byte length in front of its body.
    void Token(byte token, Action body)
    {
        B(token);
        long at = o.Position;
        U16(0);
        body();
        long end = o.Position;
        o.Position = at;
        U16((int)(end - at - 2));
        o.Position = end;
    }

    void B(int b) => o.WriteByte((byte)b);
    void U16(int v) { B(v); B(v >> 8); }
    void BVarChar(string s) { s = s.Length > 128 ? s[..128] : s; B(s.Length); o.Write(Ucs2.GetBytes(s)); }
}
