/*
 * Covers the journal. An issue is created with a cover image and article documents, read through
 * the public list, cover, contents and article pages, and later has its cover and articles
 * changed. Each test opens its own Browser and uses its own year and month. Issues are therefore
 * told apart by the time text, such as "2031-3", which the xhtx_qkh and xhtx_qkml queries select
 * on. Uploaded files land in the xhtx folder under site.Root, where the tests read them back.
 */
using System.Net;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Mirorel.Tests;

[Collection("Site")]
public class JournalTests
{
    readonly Site site;
    public JournalTests(Site site) => this.site = site;

    static byte[] Bytes(string s) => Encoding.UTF8.GetBytes(s);

    // A new issue through mirorel_xhtx_ht: articles go to the first inputs, each titled "标题-<file>".
    static WebPage NewIssue(Browser b, string year, string month, string number, string cover, params string[] articles)
    {
        var page = b.Get("mirorel_xhtx_ht.aspx");
        var fields = new Dictionary<string, string> { ["DropDownList1"] = year, ["DropDownList2"] = month, ["DropDownList3"] = number };
        var files = new Dictionary<string, (string, byte[])> { ["File1"] = (cover, Bytes("cover " + cover)) };
        // Article i uses TextBox(6+i) and File(2+i), so the first article goes to TextBox6 and
        // File2 and the second to TextBox7 and File3. File contents are "cover " or "article "
        // plus the name as given, folder included, so a test can tell which upload wrote a file.
        for (var i = 0; i < articles.Length; i++)
        {
            fields["TextBox" + (6 + i)] = "标题-" + Path.GetFileName(articles[i]);
            files["File" + (2 + i)] = (articles[i], Bytes("article " + articles[i]));
        }
        return b.Click(page, "Button4", fields, files);
    }

    /// <summary>
    /// The pattern is a regex prefix for the href. The first match is returned with HTML entities
    /// decoded, while URL escapes such as %2F stay as they are.
    /// </summary>
    static string Link(WebPage page, string pattern) =>
        WebUtility.HtmlDecode(Regex.Match(page.Html, $@"href=""({pattern}[^""]*)""").Groups[1].Value);

    [Fact]
    public void ReadingIssueCoverContentsAndArticles()
    {
        var b = site.NewBrowser();
        // The issue number 312 appears in the issue's name as 样例期刊(第312期).
        NewIssue(b, "2031", "3", "312", "j12c.jpg", "j12a.mht", "j12b.mht");
        var list = b.Get("mirorel-xhtx4.aspx");
        Assert.Contains("src=\"xhtx/j12c.jpg\"", list.Html);
        Assert.Contains("样例期刊(第312期)", list.Html);
        // The cover link carries fmimage with its slash URL-encoded.
        var cover = b.Get(Link(list, @"mirorel_xhtx\.aspx\?fmimage=xhtx%2Fj12c"));
        Assert.Equal("2031-3", cover.Value("Label1"));
        Assert.Equal("xhtx/j12c.jpg", cover.Src("ImageButton1"));
        var contents = b.ClickImage(cover, "ImageButton1");
        Assert.EndsWith("mirorel-xhtx2.aspx?time=2031-3", contents.Url.PathAndQuery);
        // Articles are listed in upload order.
        Assert.True(contents.Html.IndexOf("标题-j12a.mht") < contents.Html.IndexOf("标题-j12b.mht"));
        // The first nrdizhi link on the contents page is the first article.
        var first = b.Get(Link(contents, @"mirorel-xhtx3\.aspx\?nrdizhi="));
        Assert.Equal("标题-j12a.mht", first.Value("Label1"));
        Assert.Equal("xhtx/j12a.mht", first.Src("iframe1"));
        // Button1 moves to the next article and alerts 此篇为最后一篇！ on the last one. Button2 goes back
        // to the contents and Button3 to the issue list.
        var second = b.Click(first, "Button1");
        Assert.Equal("标题-j12b.mht", second.Value("Label1"));
        Assert.Equal("xhtx/j12b.mht", second.Src("iframe1"));
        Assert.Contains("此篇为最后一篇！", b.Click(second, "Button1").Alerts);
        Assert.EndsWith("mirorel-xhtx2.aspx?time=2031-3", b.Click(second, "Button2").Url.PathAndQuery);
        Assert.EndsWith("/mirorel-xhtx4.aspx", b.Click(second, "Button3").Url.AbsolutePath);
        // An nrdizhi value naming an absolute URL on another host leaves the frame with no src.
        Assert.Null(b.Get("mirorel-xhtx3.aspx?nrdizhi=" + Uri.EscapeDataString("https://example.com/j12a.mht")).Src("iframe1"));
        Assert.Contains("2031-3&lt;增刊&gt;", b.Get("mirorel-xhtx2.aspx?time=" + Uri.EscapeDataString("2031-3<增刊>")).Html);
    }

    [Fact]
    public void NewIssueSavesCoverAndArticles()
    {
        var b = site.NewBrowser();
        // The folder part of each name is dropped on save, so pics/j32c.gif is stored as
        // xhtx/j32c.gif while its content keeps the full name.
        Assert.Contains("上传成功！", NewIssue(b, "2032", "4", "320", "pics/j32c.gif", "docs/j32a.mht").Alerts);
        Assert.Equal("cover pics/j32c.gif", File.ReadAllText(Path.Combine(site.Root, "xhtx", "j32c.gif")));
        Assert.Equal("article docs/j32a.mht", File.ReadAllText(Path.Combine(site.Root, "xhtx", "j32a.mht")));
        var issue = Assert.Single(site.Sql("select fmimage, name from xhtx_qkh where time='2032-4'"));
        Assert.Equal(new object[] { "xhtx/j32c.gif", "样例期刊(第320期)" }, issue);
        var article = Assert.Single(site.Sql("select no, title, nrdizhi from xhtx_qkml where time='2032-4'"));
        // no is the article's zero-based position and is read back as a long.
        Assert.Equal(new object[] { 0L, "标题-j32a.mht", "xhtx/j32a.mht" }, article);

        var page = b.Get("mirorel_xhtx_ht.aspx");
        // Posting back year and month disables Button4 when that month already has an issue, and
        // leaves it enabled otherwise.
        var existing = b.PostBack(page, page.Name("DropDownList2"), "", new() { ["DropDownList1"] = "2032", ["DropDownList2"] = "4" });
        Assert.Matches("Button4\"[^>]*disabled", existing.Html);
        var free = b.PostBack(page, page.Name("DropDownList2"), "", new() { ["DropDownList1"] = "2032", ["DropDownList2"] = "5" });
        Assert.DoesNotMatch("Button4\"[^>]*disabled", free.Html);

        // j32a.mht is already there: this issue does not save it again
        NewIssue(b, "2032", "6", "321", "j32d.jpg", "j32a.mht");
        // The file keeps the content of its first upload, and no contents row is added for 2032-6.
        Assert.Equal("article docs/j32a.mht", File.ReadAllText(Path.Combine(site.Root, "xhtx", "j32a.mht")));
        Assert.Empty(site.Sql("select * from xhtx_qkml where time='2032-6'"));
        // A .txt article makes the upload fail, and no contents rows are stored for that month.
        Assert.Contains("文件格式不正确！", NewIssue(b, "2032", "7", "322", "j32e.jpg", "j32t.txt").Alerts);
        Assert.Empty(site.Sql("select * from xhtx_qkml where time='2032-7'"));
    }

    [Fact]
    public void ChangesLoadTitlesAndReplaceCoverAndArticles()
    {
        var b = site.NewBrowser();
        NewIssue(b, "2033", "8", "330", "j33c.jpg", "j33a.mht", "j33b.mht");
        var page = b.Get("mirorel_xhtx_htxg.aspx");
        // Year and month each post back, after which the issue name fills Label25 and the article
        // titles fill TextBox1 onward. TextBox3 stays empty because only two articles exist.
        page = b.PostBack(page, page.Name("DropDownList1"), "", new() { ["DropDownList1"] = "2033" });
        page = b.PostBack(page, page.Name("DropDownList2"), "", new() { ["DropDownList2"] = "8" });
        Assert.Equal("样例期刊(第330期)", page.Value("Label25"));
        Assert.Equal("标题-j33a.mht", page.Value("TextBox1"));
        Assert.Equal("标题-j33b.mht", page.Value("TextBox2"));
        Assert.Equal("", page.Value("TextBox3"));

        // Button1 replaces the cover. With no file it alerts; a month with no issue alerts that
        // there is no record.
        Assert.Contains("请选择封面！", b.Click(page, "Button1").Alerts);
        var noIssue = b.Click(page, "Button1", new() { ["DropDownList2"] = "9" }, new() { ["File1"] = ("j33n.jpg", Bytes("x")) });
        Assert.Contains("无此记录，请重新选择时间！", noIssue.Alerts);

        Assert.Contains("文件格式不正确！", b.Click(page, "Button1", null, new() { ["File1"] = ("j33n.txt", Bytes("x")) }).Alerts);
        // On success the row's fmimage changes and the name stays. The old cover file is deleted
        // and the new one is written.
        Assert.Contains("修改成功！", b.Click(page, "Button1", null, new() { ["File1"] = ("pics/j33n.jpg", Bytes("new cover")) }).Alerts);
        Assert.Equal(new object[] { "xhtx/j33n.jpg", "样例期刊(第330期)" },
            Assert.Single(site.Sql("select fmimage, name from xhtx_qkh where time='2033-8'")));
        Assert.False(File.Exists(Path.Combine(site.Root, "xhtx", "j33c.jpg")));
        Assert.Equal("new cover", File.ReadAllText(Path.Combine(site.Root, "xhtx", "j33n.jpg")));

        // Button2 replaces articles. File3 pairs with TextBox2, the second position (no 1), so
        // j33b.mht is deleted and that row takes the new title and path.
        Assert.Contains("文件格式不正确！", b.Click(page, "Button2", null, new() { ["File3"] = ("j33x.txt", Bytes("x")) }).Alerts);
        var changed = b.Click(page, "Button2", new() { ["TextBox2"] = "新标题33" }, new() { ["File3"] = ("docs/j33x.mht", Bytes("new article")) });
        Assert.Contains("修改成功！", changed.Alerts);
        Assert.Equal(new[] { "0 标题-j33a.mht xhtx/j33a.mht", "1 新标题33 xhtx/j33x.mht" },
            site.Sql("select no, title, nrdizhi from xhtx_qkml where time='2033-8' order by no").Select(r => string.Join(" ", r)));
        Assert.False(File.Exists(Path.Combine(site.Root, "xhtx", "j33b.mht")));
        Assert.Equal("new article", File.ReadAllText(Path.Combine(site.Root, "xhtx", "j33x.mht")));

        // a file beside an empty position deletes no earlier article's document
        b.Click(page, "Button2", new() { ["TextBox3"] = "第三篇" }, new() { ["File4"] = ("j33y.mht", Bytes("third")) });
        // Both earlier articles are fetched through the site to check that their contents
        // survived.
        Assert.Equal("article j33a.mht", b.Get("xhtx/j33a.mht").Html);
        Assert.Equal("new article", b.Get("xhtx/j33x.mht").Html);
    }
}
