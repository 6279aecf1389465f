/*
 * Runs the built site end to end for xUnit tests. One shared fixture copies the source tree to a
 * temp folder, starts it through a host script on a free port, and polls until the login page
 * answers. Tests then open Browsers, each with its own cookie jar, that fetch pages and post their
 * forms back, getting WebPage snapshots. WebPage uses regular expressions on the raw HTML to find
 * control names, values, post-back targets and alerts. Browser.Submit relies on WebPage.Name to
 * turn control IDs into the prefixed form names the server reads.
 */
using System.Diagnostics;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Xunit;

namespace Mirorel.Tests;

/// <summary>
/// Ties the "Site" collection to one shared Site, so xUnit builds it once for all tests in the
/// collection and disposes it after the last one.
/// </summary>
[CollectionDefinition("Site")]
public class SiteCollection : ICollectionFixture<Site> { }

/// <summary>Once per run: a throw-away copy of the built site and a fresh database, served by host/start.sh.</summary>
public sealed class Site : IDisposable
{
    public readonly string Root;
    public readonly string BaseUrl;
    /// <summary>
    /// temp is the folder removed on Dispose; db is the SQLite file path given to the host script
    /// and opened by Sql.
    /// </summary>
    readonly string temp, db;
    readonly Process host;

    public Site()
    {
        // Walks up from the test binaries until a folder holds src/Mirorel.csproj; that folder is
        // the repository root.
        var repo = AppContext.BaseDirectory;
        while (!File.Exists(Path.Combine(repo, "src", "Mirorel.csproj"))) repo = Path.GetDirectoryName(repo);
        temp = Directory.CreateTempSubdirectory("mirorel-site-").FullName;
        Root = Path.Combine(temp, "site");
        // Copy leaves out obj output and .db files, so the run starts without an old database.
        Copy(Path.Combine(repo, "src"), Root);
        db = Path.Combine(Root, "App_Data", "test.db");
        int port = FreePort(), dbPort = FreePort();
        var config = Path.Combine(Root, "web.config");
        File.WriteAllText(config, File.ReadAllText(config).Replace("127.0.0.1,1433", "127.0.0.1," + dbPort));
        // exec makes bash replace itself with the script, so host.Id is the script's process and
        // the TERM sent in Dispose reaches it; output goes to host.log, which the startup error
        // quotes.
        host = Process.Start("bash", new[] { "-c", $"exec bash '{repo}/host/start.sh' '{Root}' {port} '{db}' > '{temp}/host.log' 2>&1" });
        BaseUrl = $"http://127.0.0.1:{port}/";
        var client = new HttpClient { Timeout = TimeSpan.FromSeconds(30) };
        // Polls every 500 ms for up to four minutes; each request may itself take up to 30
        // seconds.
        for (var until = DateTime.Now.AddMinutes(4); ; Thread.Sleep(500))
        {
            // Exceptions are swallowed only while time remains and the host is still running;
            // after that they propagate, and a non-success reply leads to the throw below.
            try { if (client.GetAsync(BaseUrl + "htdl.aspx").Result.IsSuccessStatusCode) break; }
            catch (Exception) when (DateTime.Now < until && !host.HasExited) { }
            if (DateTime.Now > until || host.HasExited) throw new Exception("the site did not start: " + File.ReadAllText(temp + "/host.log"));
        }
    }

    static void Copy(string from, string to)
    {
        // Destination paths are made by replacing the source prefix with the target.
        foreach (var dir in Directory.GetDirectories(from, "*", SearchOption.AllDirectories))
            if (!dir.Contains("/obj")) Directory.CreateDirectory(dir.Replace(from, to));
        // Needed because GetDirectories lists only subfolders, never the root itself.
        Directory.CreateDirectory(to);
        foreach (var file in Directory.GetFiles(from, "*", SearchOption.AllDirectories))
            if (!file.Contains("/obj/") && !file.EndsWith(".db")) File.Copy(file, file.Replace(from, to));
    }

    static int FreePort()
    {
        // Port 0 lets the OS pick an unused loopback port; the listener is stopped at once so the
        // host can bind it.
        var listener = new TcpListener(IPAddress.Loopback, 0);
        listener.Start();
        var port = ((IPEndPoint)listener.LocalEndpoint).Port;
        listener.Stop();
        return port;
    }

    /// <summary>Runs SQL (SQLite's dialect) straight on the test database; returns the rows it reads.</summary>
    public List<object[]> Sql(string sql, params object[] args)
    {
        // Each call opens its own connection to the same file the host uses.
        using var con = new SqliteConnection("Data Source=" + db);
        con.Open();
        var cmd = new SqliteCommand(sql, con);
        // Arguments bind by position as @p0, @p1 and so on, e.g. Sql("select * from t where
        // a=@p0", 5).
        for (var i = 0; i < args.Length; i++) cmd.Parameters.AddWithValue("@p" + i, args[i]);
        var rows = new List<object[]>();
        using var reader = cmd.ExecuteReader();
        // One object per column; a statement that reads nothing returns an empty list.
        while (reader.Read()) { var row = new object[reader.FieldCount]; reader.GetValues(row); rows.Add(row); }
        return rows;
    }

    /// <summary>Puts a file into the served copy of the site, as if a page had saved it.</summary>
    public void PutFile(string path, string text)
    {
        // Creates parent folders so that nested relative paths under Root work.
        Directory.CreateDirectory(Path.GetDirectoryName(Path.Combine(Root, path)));
        File.WriteAllText(Path.Combine(Root, path), text);
    }

    /// <summary>A browser logged in with the starting admin account.</summary>
    public Browser NewBrowser()
    {
        var b = new Browser(BaseUrl);
        // Logs in through Button1 on htdl.aspx, with the starting admin's name and password in
        // TextBox1 and TextBox2; the session cookie stays in this Browser's jar.
        b.Click(b.Get("htdl.aspx"), "Button1", new() { ["TextBox1"] = "管理员", ["TextBox2"] = "mirorel" });
        return b;
    }

    public void Dispose()
    {
        // Sends SIGTERM first; a forced kill of the whole process tree follows only if the host is
        // still running after ten seconds.
        Process.Start("kill", "-TERM " + host.Id).WaitForExit();
        if (!host.WaitForExit(10000)) host.Kill(true);
        Directory.Delete(temp, true);
    }
}

/// <summary>One browser: a cookie jar, GETs and post-backs of a page's form.</summary>
public sealed class Browser
{
    readonly HttpClient client;
    readonly string baseUrl;

    public Browser(string baseUrl)
    {
        this.baseUrl = baseUrl;
        // A separate CookieContainer per Browser makes two Browsers two separate sessions.
        client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { Timeout = TimeSpan.FromMinutes(5) };
    }

    public WebPage Get(string path) => Send(new HttpRequestMessage(HttpMethod.Get, new Uri(new Uri(baseUrl), path)));

    /// <summary>Clicks a submit button (its ID, e.g. "Button1"); fields are set by control ID; files go to file inputs by ID.</summary>
    public WebPage Click(WebPage page, string button, Dictionary<string, string> fields = null, Dictionary<string, (string name, byte[] data)> files = null)
        => Submit(page, page.Name(button), "", "", fields, files);

    /// <summary>Clicks an image button (its ID); the click lands at (1,1).</summary>
    public WebPage ClickImage(WebPage page, string id)
    {
        var name = page.Name(id);
        // An image click posts name.x and name.y, not the name itself; Submit passes such keys
        // through unchanged and appends them after the page's fields.
        return Submit(page, "", "", "", new Dictionary<string, string> { [name + ".x"] = "1", [name + ".y"] = "1" }, null);
    }

    /// <summary>What __doPostBack(target, argument) does: link buttons, AutoPostBack lists.</summary>
    public WebPage PostBack(WebPage page, string target, string argument = "", Dictionary<string, string> fields = null)
        => Submit(page, "", target, argument, fields, null);

    /// <summary>
    /// Rebuilds the form the way a browser would: every named, enabled input, select and textarea
    /// in page order, sent as multipart, with the given fields overriding the page's values.
    /// </summary>
    WebPage Submit(WebPage page, string submit, string target, string argument, Dictionary<string, string> fields, Dictionary<string, (string name, byte[] data)> files)
    {
        var form = new MultipartFormDataContent();
        var set = new Dictionary<string, string>();
        // Keys are turned from IDs into form names here, so the matching below is done by form
        // name.
        foreach (var (id, value) in fields ?? new()) set[id.EndsWith(".x") || id.EndsWith(".y") ? id : page.Name(id)] = value;
        foreach (Match m in Regex.Matches(page.Html, @"<(input|select|textarea)\b([^>]*)>(?:(.*?)</\1>)?", RegexOptions.Singleline))
        {
            var attrs = WebPage.Attrs(m.Groups[2].Value);
            if (!attrs.TryGetValue("name", out var name) || attrs.ContainsKey("disabled")) continue;
            attrs.TryGetValue("type", out var type);
            var value = attrs.GetValueOrDefault("value", "");
            if (m.Groups[1].Value == "select")
            {
                var options = Regex.Matches(m.Groups[3].Value, @"<option\b([^>]*)>").Select(o => WebPage.Attrs(o.Groups[1].Value)).ToList();
                // A select sends its first option marked selected, else its first option, else an
                // empty string.
                value = (options.FirstOrDefault(o => o.ContainsKey("selected")) ?? options.FirstOrDefault())?.GetValueOrDefault("value") ?? "";
            }
            else if (m.Groups[1].Value == "textarea") value = WebUtility.HtmlDecode(m.Groups[3].Value);
            // The hidden event fields carry the post-back target and argument; Click and
            // ClickImage leave both empty.
            if (name == "__EVENTTARGET") value = target;
            if (name == "__EVENTARGUMENT") value = argument;
            // Every file input sends a part, even with no file given, and then it is empty with an
            // empty file name.
            if (type == "file")
            {
                var file = files?.FirstOrDefault(f => page.Name(f.Key) == name);
                var part = new ByteArrayContent(file?.Value.data ?? Array.Empty<byte>());
                part.Headers.ContentType = new("application/octet-stream");
                Add(form, part, name, file?.Value.name ?? "");
                continue;
            }
            // Only the clicked button is sent, which is how the server tells which button fired.
            if ((type == "submit" || type == "image") && name != submit) continue;
            if ((type == "checkbox" || type == "radio") && !attrs.ContainsKey("checked")) continue;
            // Remove consumes the given value so it is not sent twice; a value given for an
            // unchecked box is skipped above and is still sent by the loop below.
            Add(form, new ByteArrayContent(Encoding.UTF8.GetBytes(set.Remove(name, out var given) ? given : value)), name);
        }
        // Any given fields left over are appended after the page's own fields.
        foreach (var (name, value) in set) Add(form, new ByteArrayContent(Encoding.UTF8.GetBytes(value)), name);
        // Posts to page.Url, the address the page was last fetched from.
        return Send(new HttpRequestMessage(HttpMethod.Post, page.Url) { Content = form });
    }

    static void Add(MultipartFormDataContent form, HttpContent part, string name, string file = null)
    {
        // A null file leaves out filename, while a file input always gets one, even an empty one.
        part.Headers.ContentDisposition = new("form-data") { Name = $"\"{name}\"", FileName = file == null ? null : $"\"{file}\"" };
        form.Add(part);
    }

    WebPage Send(HttpRequestMessage request)
    {
        var response = client.Send(request);
        var html = response.Content.ReadAsStringAsync().Result;
        // Any non-success status fails the test and reports the URL, the code and the body.
        Assert.True(response.IsSuccessStatusCode, $"{request.RequestUri}: {(int)response.StatusCode}\n{html}");
        // Takes the final request URI, so after a redirect later post-backs go to the page where
        // the browser landed.
        return new WebPage(response.RequestMessage.RequestUri, html);
    }
}

/// <summary>
/// An immutable snapshot of one response: its final URL and its HTML.
/// </summary>
public sealed class WebPage
{
    public readonly Uri Url;
    public readonly string Html;

    public WebPage(Uri url, string html) { Url = url; Html = html; }

    /// <summary>The messages of the page's alert('...') scripts.</summary>
    public List<string> Alerts => Regex.Matches(Html, @"alert\('([^']*)'\)").Select(m => m.Groups[1].Value).ToList();

    /// <summary>The form name of the control whose ID is (or ends with) id, e.g. "TextBox1" or "GridView1$ctl02$LinkButton1".</summary>
    public string Name(string id)
    {
        // The optional group captures a naming-container prefix ending in $, e.g.
        // "GridView1$ctl02$" before "LinkButton1"; the first match in the document wins.
        var m = Regex.Match(Html, $@"name=""([^""]*\$)?{Regex.Escape(id)}""");
        Assert.True(m.Success, $"no control {id} on {Url}");
        return m.Groups[1].Value + id;
    }

    /// <summary>The value attribute (or text) of the control whose ID ends with id.</summary>
    public string Value(string id)
    {
        // The first branch is a paired input, textarea or span with a body; the second is a lone
        // input tag, found in group 4, which gives its value attribute.
        var m = Regex.Match(Html, $@"<(input|textarea|span)\b([^>]*id=""[^""]*{Regex.Escape(id)}""[^>]*)>(.*?)</\1>|<input\b([^>]*id=""[^""]*{Regex.Escape(id)}""[^>]*)>", RegexOptions.Singleline);
        Assert.True(m.Success, $"no control {id} on {Url}");
        return m.Groups[4].Success ? Attrs(m.Groups[4].Value).GetValueOrDefault("value", "") : m.Groups[1].Value == "input" ? Attrs(m.Groups[2].Value).GetValueOrDefault("value", "") : WebUtility.HtmlDecode(m.Groups[3].Value);
    }

    /// <summary>The targets of __doPostBack calls on the page, in document order.</summary>
    public List<string> PostBackTargets => Regex.Matches(Html, @"__doPostBack\(&#39;([^&]*)&#39;|__doPostBack\('([^']*)'").Select(m => m.Groups[1].Success ? m.Groups[1].Value : m.Groups[2].Value).ToList();

    /// <summary>The post-back target of the (first) link in the table row that shows text.</summary>
    public string RowTarget(string text)
    {
        // The tempered pattern keeps each match from running past its own </tr>.
        var row = Regex.Matches(Html, @"<tr[^>]*>(?:(?!</tr>).)*</tr>", RegexOptions.Singleline).FirstOrDefault(r => r.Value.Contains(text));
        Assert.True(row != null, $"{text} is not listed on {Url}");
        // Accepts both encoded and plain quotes; it returns an empty string when the row has no
        // post-back link.
        return Regex.Match(row.Value, @"__doPostBack\((?:&#39;|')([^&']*)").Groups[1].Value;
    }

    /// <summary>The src of the element whose ID ends with id (frames).</summary>
    public string Src(string id)
    {
        // The first tag of any kind whose id ends with id; gives null when it has no src.
        var m = Regex.Match(Html, $@"<\w+\b([^>]*id=""[^""]*{Regex.Escape(id)}""[^>]*)>");
        Assert.True(m.Success, $"no element {id} on {Url}");
        return Attrs(m.Groups[1].Value).GetValueOrDefault("src");
    }

    /// <summary>
    /// Attribute names are lowercased and the first of any duplicates wins; bare attributes such as
    /// disabled or checked map to an empty string, so callers test for them with ContainsKey.
    /// </summary>
    internal static Dictionary<string, string> Attrs(string s) =>
        Regex.Matches(s, @"([\w:.-]+)(?:=""([^""]*)"")?").GroupBy(m => m.Groups[1].Value.ToLowerInvariant())
            .ToDictionary(g => g.Key, g => WebUtility.HtmlDecode(g.First().Groups[2].Value));
}
