// Stand-in for SQL Server used to run and test the site on machines without SQL Server: speaks TDS 7.4 to System.Data.SqlClient and runs the SQL on SQLite.
// Usage: TdsServer <port> <database-file> <schema.sql>
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using SQLitePCL;

if (args.Length != 3) { Console.Error.WriteLine("usage: TdsServer <port> <database-file> <schema.sql>"); return 2; }
Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
var db = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = args[1] }.ToString());
db.Open();
Sql.Run(db, "pragma busy_timeout=10000", null);
if (Convert.ToInt64(Sql.Run(db, "select count(*) from sqlite_master where type='table'", null).Sets[0].Rows[0][0]) == 0)
    Sql.Run(db, File.ReadAllText(args[2]), null);
var listener = new TcpListener(IPAddress.Loopback, int.Parse(args[0]));
listener.Start();
Console.WriteLine("listening on 127.0.0.1:" + args[0]);
while (true)
{
    var client = listener.AcceptTcpClient();
    new Thread(() => new TdsSession(client, db).Serve()) { IsBackground = true }.Start();
}

record ResultSet(string[] Names, string[] Decl, List<object[]> Rows);

static class Sql
{
    // T-SQL → SQLite: N'..' literals lose the N, "int identity(1,1) [primary key]" becomes an autoincrement key.
    // Comments and string literals are matched first so that nothing inside them is touched.
    static readonly Regex Tsql = new(@"--[^\n]*|'(?:[^']|'')*'|(?<![\w@#$])N(?=')|\b(?:big|small|tiny)?int\s+identity\s*\(\s*\d+\s*,\s*\d+\s*\)(?:\s+primary\s+key)?", RegexOptions.IgnoreCase);

    public static string Translate(string sql) => Tsql.Replace(sql, m =>
        m.Value.StartsWith("--") || m.Value.StartsWith("'") ? m.Value : m.Length == 1 ? "" : "integer primary key autoincrement");

    // Runs a whole batch under one lock and reads every result set fully, so no SQLite statement stays open.
    // Affected is -1 when the batch had no insert/update/delete (as SQL Server says for DDL and selects).
    public static (List<ResultSet> Sets, int Affected) Run(SqliteConnection db, string sql, List<(string Name, object Value)> ps)
    {
        lock (db)
        {
            using var cmd = db.CreateCommand();
            cmd.CommandText = Translate(sql);
            foreach (var (n, v) in ps ?? new()) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            long before = raw.sqlite3_total_changes(db.Handle);
            var sets = new List<ResultSet>();
            using var r = cmd.ExecuteReader();
            do
            {
                if (r.FieldCount == 0) continue;
                int n = r.FieldCount;
                var set = new ResultSet(new string[n], new string[n], new());
                for (int i = 0; i < n; i++) { set.Names[i] = r.GetName(i); set.Decl[i] = raw.sqlite3_column_decltype(r.Handle, i).utf8_to_string() ?? ""; }
                while (r.Read())
                {
                    var row = new object[n];
                    for (int i = 0; i < n; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                    set.Rows.Add(row);
                }
                sets.Add(set);
            } while (r.NextResult());
            bool dml = r.RecordsAffected >= 0 && Regex.IsMatch(cmd.CommandText, @"\b(insert|update|delete|replace)\b", RegexOptions.IgnoreCase);
            return (sets, dml ? (int)(raw.sqlite3_total_changes(db.Handle) - before) : -1);
        }
    }
}
