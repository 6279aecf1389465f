/*
 * Covers the home page, the three article kinds tztg, xhxw and kpzs that share one pattern of page
 * names, the council pictures, the home slideshow and the password change. Publish and Council go
 * through admin pages. Reads and PublishAndDelete check what the public and admin pages then show,
 * the files under site.Root and the rows in the sy_<k> tables. Document content is "doc " plus the
 * upload name, so fetching a framed src shows which file was served.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Mirorel.Tests;

[Collection("Site")]
public class PublicAndAdminPagesTests
{
    readonly Site site;
    public PublicAndAdminPagesTests(Site site) => this.site = site;

    static byte[] Bytes(string s) => Encoding.UTF8.GetBytes(s);
    bool Saved(string path) => File.Exists(Path.Combine(site.Root, path));

    /// <summary>Uploads a document through the admin page of sy_k (tztg, xhxw, kpzs); its text is "doc " + file.</summary>
    static WebPage Publish(Browser b, string k, string file, string title, string time) =>
        b.Click(b.Get($"mirorel_sy_{k}_ht.aspx"), "Button1", new() { ["TextBox1"] = title, ["TextBox2"] = time, ["TextBox3"] = "来源" + title },
            new() { ["FileUpload1"] = (file, Bytes("doc " + file)) });

    /// <summary>
    /// Posts a picture and a document together in one click; the picture's bytes are not checked.
    /// </summary>
    static WebPage Council(Browser b, string picture, string document) =>
        b.Click(b.Get("mirorel_sy_cwlsh_ht.aspx"), "Button1", null, new() { ["FileUpload1"] = (picture, Bytes("png")), ["FileUpload2"] = (document, Bytes("doc " + document)) });

    /// <summary>Clicks title on a list; the item's page shows its document, title, time and source.</summary>
    void Reads(Browser b, WebPage list, string k, string file, string title, string time)
    {
        // Clicking the title's row target opens the item page mirorel_sy_<k>_dj.aspx.
        var page = b.PostBack(list, list.RowTarget(title));
        Assert.EndsWith($"/mirorel_sy_{k}_dj.aspx", page.Url.AbsolutePath);
        // Only the tztg item page frames its document in ContentFrame; the other two use qwe.
        var src = page.Src(k == "tztg" ? "ContentFrame" : "qwe");
        Assert.Equal($"sy/{k}/{file}", src);
        Assert.Equal("doc " + file, b.Get(src).Html);
        Assert.Equal(new[] { title, time, "来源" + title }, new[] { page.Value("TextBox1"), page.Value("TextBox2"), page.Value("TextBox3") });
    }

    [Fact]
    public void HomeShowsNewestItemsCouncilSlidesAndLinks()
    {
        var b = site.NewBrowser();
        foreach (var k in new[] { "tztg", "xhxw", "kpzs" })
            for (var i = 1; i <= 2; i++) Publish(b, k, $"h{k}{i}.mht", $"首页{k}{i}", $"2099-01-0{i}");
        Council(b, "h1.png", "h1.mht");
        Council(b, "h2.png", "h2.mht");
        site.Sql("insert into sy_xhfc(ImageName, ImageId) values('首页相册1', 'sy/xhfc/image/h1.png'), ('首页相册2', 'sy/xhfc/image/h2.png'), ('首页''相册3', 'sy/xhfc/image/h3.png')");
        var home = b.Get("mirorel_sy.aspx");
        // Slides appear as quoted strings: the image path, the PhotoListPage link with the album
        // title, and the album name.
        foreach (var s in new[] { "'sy/xhfc/image/h1.png'", "'sy/xhfc/image/h2.png'", "'PhotoListPage.aspx?Title=首页相册2'", "'首页相册1'",
            "首页tztg1", "首页xhxw1", "首页kpzs1", "mirorel_sy_tztg_more.aspx", "mirorel_sy_xhxw_more.aspx", "mirorel_sy_kpzs_more.aspx" })
            Assert.Contains(s, home.Html);
        Assert.DoesNotContain("首页'相册3", home.Html);
        foreach (var k in new[] { "tztg", "xhxw", "kpzs" }) Reads(b, home, k, $"h{k}2.mht", $"首页{k}2", "2099-01-02");

        // Finds the image input showing h2.png and clicks it by name, which opens the council page
        // with id=h2.mht.
        var picture = Regex.Match(home.Html, @"<input[^>]*src=""sy/cwlsh/image/h2.png""[^>]*>").Value;
        var council = b.ClickImage(home, Regex.Match(picture, @"name=""([^""]*)""").Groups[1].Value);
        Assert.Equal("/mirorel_sy_cwlsh.aspx?id=h2.mht", council.Url.PathAndQuery);

        // Button1 on the home page leads to the journal list.
        Assert.EndsWith("/mirorel-xhtx4.aspx", b.Click(home, "Button1").Url.AbsolutePath);
    }

    void ListAndRead(string k)
    {
        var b = site.NewBrowser();
        Publish(b, k, $"r{k}1.mht", $"阅读{k}1", "2026-03-01");
        Publish(b, k, $"r{k}2.mht", $"阅读{k}2", "2026-03-02");
        var more = b.Get($"mirorel_sy_{k}_more.aspx");
        Assert.Contains($"阅读{k}1", more.Html);
        Reads(b, more, k, $"r{k}1.mht", $"阅读{k}1", "2026-03-01");
    }

    [Fact] public void NoticesListAndRead() => ListAndRead("tztg");
    [Fact] public void NewsListAndRead() => ListAndRead("xhxw");
    [Fact] public void ScienceListAndRead() => ListAndRead("kpzs");

    [Fact]
    public void CouncilPageFramesItsDocument()
    {
        // Writes the file directly, so the page is tested without the council admin upload.
        site.PutFile("sy/cwlsh/id/c5.mht", "council c5");
        var b = site.NewBrowser();
        var src = b.Get("mirorel_sy_cwlsh.aspx?id=c5.mht").Src("ContentFrame");
        // The frame source is the id under ./sy/cwlsh/id/, and fetching it returns the file
        // written above.
        Assert.Equal("./sy/cwlsh/id/c5.mht", src);
        Assert.Equal("council c5", b.Get(src).Html);
    }

    [Fact]
    public void PasswordChangeTakesMatchingPasswordsOnly()
    {
        var b = site.NewBrowser();
        var page = b.Get("mmgl.aspx");
        WebPage Change(string old, string password, string again) => b.Click(page, "Button1", new() { ["TextBox1"] = old, ["TextBox2"] = password, ["TextBox3"] = again });
        WebPage Login(string pw) => b.Click(b.Get("htdl.aspx"), "Button1", new() { ["TextBox1"] = "管理员", ["TextBox2"] = pw });
        // A mismatched confirmation and a wrong old password both fail, and the old password still
        // logs in.
        Assert.Contains("密码更新失败！", Change("mirorel", "new17", "other17").Alerts);
        Assert.Contains("密码更新失败！", Change("wrong17", "new17", "new17").Alerts);
        Assert.EndsWith("/mirorel_sy_tztg_ht.aspx", Login("mirorel").Url.AbsolutePath);
        // The finally block sets the password back to mirorel so later logins in other tests still
        // work.
        try
        {
            Assert.Contains("密码更新成功！", Change("mirorel", "new17", "new17").Alerts);
            Assert.Contains("密码错误！", Login("mirorel").Alerts);
            Assert.EndsWith("/mirorel_sy_tztg_ht.aspx", Login("new17").Url.AbsolutePath);
        }
        finally { Change("new17", "mirorel", "mirorel"); }
        Assert.EndsWith("/mirorel_sy_tztg_ht.aspx", Login("mirorel").Url.AbsolutePath);
    }

    void PublishAndDelete(string k)
    {
        var b = site.NewBrowser();
        var (file, title) = ($"p{k}.mht", $"发布{k}");
        // Button1 with no file alerts to choose a file.
        Assert.Contains("请选择文件！", b.Click(b.Get($"mirorel_sy_{k}_ht.aspx"), "Button1").Alerts);
        Assert.Contains("文件格式不正确！", Publish(b, k, $"p{k}.txt", title, "2026-04-01").Alerts);
        var page = Publish(b, k, "docs/" + file, title, "2026-04-01");
        Assert.True(Saved($"sy/{k}/{file}"));
        // A second upload under the same file name alerts that the file exists.
        Assert.Contains("文件已存在，请重新上传！", Publish(b, k, file, title, "2026-04-01").Alerts);
        Assert.Contains(title, b.Get($"mirorel_sy_{k}_more.aspx").Html);

        // The row is targeted by its file name, which is also the id the sy_<k> row is keyed by.
        Assert.DoesNotContain(file, b.PostBack(page, page.RowTarget(file)).Html);
        Assert.Empty(site.Sql($"select id from sy_{k} where id = @p0", file));
        Assert.False(Saved($"sy/{k}/{file}"));
        Assert.DoesNotContain(title, b.Get($"mirorel_sy_{k}_more.aspx").Html);
    }

    [Fact] public void PublishAndDeleteNotice() => PublishAndDelete("tztg");
    [Fact] public void PublishAndDeleteNews() => PublishAndDelete("xhxw");
    [Fact] public void PublishAndDeleteScience() => PublishAndDelete("kpzs");

    [Fact]
    public void CouncilPicturesPublishAndDelete()
    {
        var b = site.NewBrowser();
        Assert.Contains("文件格式不正确！", Council(b, "c21.png", "c21.txt").Alerts);
        // The picture is kept under image/ and the document under id/, both with their folders
        // dropped.
        var page = Council(b, "pics/c21.png", "docs/c21.mht");
        Assert.True(Saved("sy/cwlsh/image/c21.png") && Saved("sy/cwlsh/id/c21.mht"));
        Assert.Contains("src=\"sy/cwlsh/image/c21.png\"", b.Get("mirorel_sy.aspx").Html);

        // Deleting the row by its document name removes the record and both files.
        b.PostBack(page, page.RowTarget("c21.mht"));
        Assert.Empty(site.Sql("select id from sy_cwlsh where id = 'c21.mht'"));
        Assert.False(Saved("sy/cwlsh/image/c21.png") || Saved("sy/cwlsh/id/c21.mht"));
        Assert.DoesNotContain("c21.png", b.Get("mirorel_sy.aspx").Html);
    }

    [Fact]
    public void HomeSlideshowPublishAndDelete()
    {
        // The slideshow admin picks an album by title, so the album row is inserted first for
        // DropDownList1.
        site.Sql("insert into xhfc_tpbdbt(title) values('幻灯相册22')");
        var b = site.NewBrowser();
        WebPage Slide(string file) => b.Click(b.Get("mirorel_sy_xhfc_ht.aspx"), "Button1", new() { ["DropDownList1"] = "幻灯相册22" }, new() { ["FileUpload1"] = (file, Bytes("png")) });
        Assert.Contains("文件格式不正确！", Slide("s22.txt").Alerts);
        var page = Slide("pics/s22.png");
        Assert.True(Saved("sy/xhfc/image/s22.png"));
        var home = b.Get("mirorel_sy.aspx").Html;
        Assert.Contains("'sy/xhfc/image/s22.png'", home);
        // The slide links to its album's photo list by title.
        Assert.Contains("'PhotoListPage.aspx?Title=幻灯相册22'", home);

        // Deleting by the image name removes the sy_xhfc row, the file and the slide on the home
        // page.
        b.PostBack(page, page.RowTarget("s22.png"));
        Assert.Empty(site.Sql("select ImageId from sy_xhfc where ImageId = 'sy/xhfc/image/s22.png'"));
        Assert.False(Saved("sy/xhfc/image/s22.png"));
        Assert.DoesNotContain("s22.png", b.Get("mirorel_sy.aspx").Html);
    }
}
