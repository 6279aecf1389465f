/*
 * Drives the album, honours and academic-activity pages through one Browser per test class. Each
 * test posts forms and uploads, then checks the rendered HTML, the files written under site.Root
 * and the rows read back with site.Sql. Every title and file name ends in the eight-character
 * value u, so records from tests sharing the "Site" fixture do not collide. Each Add helper loads
 * its admin page with a fresh GET and then clicks a button on that page.
 */
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace Mirorel.Tests;

[Collection("Site")]
public class AlbumsHonoursActivitiesTests
{
    readonly Site site;
    readonly Browser b;
    /// <summary>
    /// The first eight hex digits of a new GUID, for example "3f9a1c07". They are appended to names
    /// so reruns against the same folder and database never meet earlier rows or files.
    /// </summary>
    readonly string u = Guid.NewGuid().ToString("N")[..8];
    public AlbumsHonoursActivitiesTests(Site site) { this.site = site; b = site.NewBrowser(); }

    /// <summary>
    /// Makes one upload for the control FileUpload1 holding three fixed bytes. The tests check only
    /// the file name the server keeps and whether the file exists, never its content.
    /// </summary>
    static Dictionary<string, (string, byte[])> Pic(string name) => new() { ["FileUpload1"] = (name, new byte[] { 1, 2, 3 }) };

    /// <summary>
    /// Looks at the site's folder on disk rather than fetching over HTTP, so a deleted file reads
    /// as false whatever a page still links.
    /// </summary>
    bool Saved(string path) => System.IO.File.Exists(Path.Combine(site.Root, path));

    /// <summary>The href of the link showing text.</summary>
    static string Href(WebPage p, string text) =>
        WebUtility.HtmlDecode(Regex.Match(p.Html, $@"href=""([^""]*)""[^>]*>{Regex.Escape(text)}</a>").Groups[1].Value);

    /// <summary>
    /// The album-title and honour-title admin pages share this TextBox1/Button1 form, so one helper
    /// serves both.
    /// </summary>
    WebPage AddTitle(string page, string title) => b.Click(b.Get(page), "Button1", new() { ["TextBox1"] = title });

    /// <summary>
    /// The album is picked by its title as the DropDownList1 value, so AddTitle must have added
    /// that album first.
    /// </summary>
    WebPage AddPhoto(string album, string name, string file) =>
        b.Click(b.Get("ImageLinkAdminPage.aspx"), "Button1", new() { ["DropDownList1"] = album, ["TextBox2"] = name }, Pic(file));

    /// <summary>
    /// Posts the picture upload alone, with no text fields.
    /// </summary>
    WebPage AddHonourPicture(string file) => b.Click(b.Get("mirorel_xhfc_ryjltp_ht.aspx"), "Button1", null, Pic(file));

    /// <summary>
    /// The date is fixed at year 2010, month 3, day 7, which the list and the database later read
    /// back as 2010-03-07.
    /// </summary>
    WebPage AddActivity(string title, string file) => b.Click(b.Get("mirorel-xshdht.aspx"), "Button3",
        new() { ["TextBox1"] = title, ["DropDownList1"] = "2010", ["DropDownList2"] = "3", ["DropDownList3"] = "7" }, Pic(file));

    [Fact]
    public void ActivityListOpensEachDocumentWithItsTitle()
    {
        string title = "学术活动" + u, doc = $"hd{u}.mht";
        AddActivity(title, doc);
        var list = b.Get("mirorel-xshd.aspx");
        // The list shows each title as a link followed by its date in yyyy-MM-dd form, here
        // 2010-03-07.
        Assert.Contains($">{title}</a> 2010-03-07<br", list.Html);
        var page = b.Get(Href(list, title));
        Assert.Equal("xshd/" + doc, page.Src("iframe1"));
        Assert.Equal(title, page.Value("Label1"));
        Assert.EndsWith("/mirorel-xshd.aspx", b.Click(page, "Button1").Url.AbsolutePath);
        // An nr value naming an absolute URL on another host leaves the frame with no src, while a
        // local xshd/ path is framed as given.
        Assert.Null(b.Get("mirorel-xshd1.aspx?nr=" + Uri.EscapeDataString("https://example.com/" + doc)).Src("iframe1"));
    }

    [Fact]
    public void AlbumListOpensOnlyThatAlbumsPhotos()
    {
        // The second album exists only so the test can show that its photo stays off the first
        // album's page.
        string album = "2031 相册甲" + u, other = "相册乙" + u;
        AddTitle("mirorel_xhfc_tpbdbt_ht.aspx", album);
        AddTitle("mirorel_xhfc_tpbdbt_ht.aspx", other);
        AddPhoto(album, "照片甲" + u, $"a{u}.png");
        AddPhoto(other, "照片乙" + u, $"b{u}.png");
        // Opens the photo page through the link the album list offers, not through a hand-built
        // URL.
        var photos = b.Get(Href(b.Get("mirorel_xhfc_tpbdbt.aspx"), album));
        Assert.Equal(album, photos.Value("Label1"));
        Assert.Contains($"src=\"xhfc/image/a{u}.png\"", photos.Html);
        Assert.Contains("照片甲" + u, photos.Html);
        Assert.DoesNotContain($"b{u}.png", photos.Html);
        Assert.DoesNotContain("照片乙" + u, photos.Html);
        // A Title query containing angle brackets comes back HTML-encoded as &lt; and &gt;, not as
        // markup.
        Assert.Contains("相册&lt;丁&gt;", b.Get("PhotoListPage.aspx?Title=" + Uri.EscapeDataString("相册<丁>")).Html);
    }

    [Fact]
    public void HonoursPageShowsPicturesAndOpensTitlesAndAllPictures()
    {
        string title = "荣誉称号" + u, src = $"src=\"xhfc/image/r{u}.png\"";
        AddTitle("mirorel_xhfc_ryjlbt_ht.aspx", title);
        AddHonourPicture($"r{u}.png");
        var page = b.Get("mirorel-xhfc-ryjltp.aspx");
        Assert.Contains(src, page.Html);
        // Both buttons are clicked on the same loaded page, so the second click posts the honours
        // page, not the titles page.
        var titles = b.Click(page, "Button1");
        Assert.EndsWith("/mirorel_xhfc_ryjl_more.aspx", titles.Url.AbsolutePath);
        Assert.Contains($"<td>{title}</td>", titles.Html);
        var all = b.Click(page, "Button2");
        Assert.EndsWith("/mirorel_xhfc_ryjl_more2.aspx", all.Url.AbsolutePath);
        Assert.Contains(src, all.Html);
    }

    [Fact]
    public void AlbumTitleIsListedAndOfferedToPhotos()
    {
        var title = "相册标题" + u;
        Assert.Contains($"<td>{title}</td>", AddTitle("mirorel_xhfc_tpbdbt_ht.aspx", title).Html);
        // The title becomes both the value and the text of an option in the photo admin page's
        // list.
        Assert.Contains($"<option value=\"{title}\">{title}</option>", b.Get("ImageLinkAdminPage.aspx").Html);
    }

    [Fact]
    public void AlbumPhotoIsSavedShownAndDeleted()
    {
        string album = "相册丙" + u, file = $"c{u}.png";
        AddTitle("mirorel_xhfc_tpbdbt_ht.aspx", album);
        var admin = b.Get("ImageLinkAdminPage.aspx");
        // The rejected posts come first: an album with no file, then a .txt name.
        Assert.Contains("无文件，请选择上传文件！", b.Click(admin, "Button1", new() { ["DropDownList1"] = album }).Alerts);
        Assert.Contains("文件格式不正确！", AddPhoto(album, "照片丙" + u, $"c{u}.txt").Alerts);
        // The upload name carries a folder, yet the file lands as xhfc/image/<name>, so only the
        // file-name part is kept.
        AddPhoto(album, "照片丙" + u, "pics/" + file);
        Assert.True(Saved("xhfc/image/" + file));
        // A second upload with the same file name is refused even under another photo name. The
        // refusal appears in Label5, not as an alert.
        Assert.Equal($"文件已存在：[{file}]", AddPhoto(album, "照片丁" + u, file).Value("Label5"));
        var photos = b.Get("PhotoListPage.aspx?Title=" + Uri.EscapeDataString(album));
        Assert.Contains($"src=\"xhfc/image/{file}\"", photos.Html);
        Assert.Contains("照片丙" + u, photos.Html);
        admin = b.Get("ImageLinkAdminPage.aspx");
        // RowTarget finds the postback target of the grid row showing the file. Posting it removes
        // the row from the page, the file from disk and the xhfc_tpbdtp record; all three are
        // checked below.
        admin = b.PostBack(admin, admin.RowTarget(file));
        Assert.DoesNotContain(file, admin.Html);
        Assert.False(Saved("xhfc/image/" + file));
        Assert.Empty(site.Sql("select * from xhfc_tpbdtp where imageId=@p0", "xhfc/image/" + file));
    }

    [Fact]
    public void HonourTitleIsListedAndShown()
    {
        var title = "荣誉标题" + u;
        Assert.Contains($"<td>{title}</td>", AddTitle("mirorel_xhfc_ryjlbt_ht.aspx", title).Html);
        Assert.Contains($"<td>{title}</td>", b.Get("mirorel_xhfc_ryjl_more.aspx").Html);
    }

    [Fact]
    public void HonourPictureIsUploadedShownAndDeleted()
    {
        var file = $"s{u}.png";
        Assert.Contains("无文件，请选择上传文件！", b.Click(b.Get("mirorel_xhfc_ryjltp_ht.aspx"), "Button1").Alerts);
        Assert.Contains("文件格式不正确！", AddHonourPicture($"s{u}.txt").Alerts);
        AddHonourPicture("pics/" + file);
        Assert.True(Saved("xhfc/image/" + file));
        // As with album photos, the duplicate name is reported in Label5.
        Assert.Equal($"文件已存在：[{file}]", AddHonourPicture(file).Value("Label5"));
        Assert.Contains($"src=\"xhfc/image/{file}\"", b.Get("mirorel-xhfc-ryjltp.aspx").Html);
        var admin = b.Get("mirorel_xhfc_ryjltp_ht.aspx");
        Assert.Contains($"src=\"xhfc/image/{file}\"", admin.Html);
        // The same row-target delete as for album photos, here clearing the xhfc_ryjltp record
        // keyed by its Image path.
        admin = b.PostBack(admin, admin.RowTarget(file));
        Assert.DoesNotContain(file, admin.Html);
        Assert.False(Saved("xhfc/image/" + file));
        Assert.Empty(site.Sql("select * from xhfc_ryjltp where Image=@p0", "xhfc/image/" + file));
    }

    [Fact]
    public void ActivityIsSavedThenDeletedWithItsFile()
    {
        string title = "活动管理" + u, doc = $"gl{u}.mht";
        var admin = b.Get("mirorel-xshdht.aspx");
        // An empty title with a file and a title with no file both alert that the content is
        // incomplete.
        Assert.Contains("请将内容补充完整！", b.Click(admin, "Button3", new() { ["TextBox1"] = "" }, Pic(doc)).Alerts);
        Assert.Contains("请将内容补充完整！", b.Click(admin, "Button3", new() { ["TextBox1"] = title }).Alerts);
        Assert.Contains("文件格式不正确！", AddActivity(title, $"gl{u}.txt").Alerts);
        Assert.Contains("上传成功!", AddActivity(title, "docs/" + doc).Alerts);
        Assert.True(Saved("xshd/" + doc));
        // Exactly one row must exist. Its id is kept to select this activity on the second admin
        // page below.
        var row = Assert.Single(site.Sql("select id, title, date from xshd_neirong where nr=@p0", "xshd/" + doc));
        // row[1..] skips the id; the date is stored as the text 2010-03-07.
        Assert.Equal(new object[] { title, "2010-03-07" }, row[1..]);
        // A repeated file name is refused in Label7 even under a different title.
        Assert.Equal($"文件已存在：[{doc}]", AddActivity(title + "又", doc).Value("Label7"));
        var page = b.Get("mirorel-xshdht2.aspx");
        // Choosing the activity's id in DropDownList4 posts back and loads its title into Label1
        // and its document path into Label9.
        page = b.PostBack(page, page.Name("DropDownList4"), "", new() { ["DropDownList4"] = row[0].ToString() });
        Assert.Equal(title, page.Value("Label1"));
        Assert.Equal("xshd/" + doc, page.Value("Label9"));
        // Button4 removes both the saved document and the xshd_neirong row.
        b.Click(page, "Button4");
        Assert.False(Saved("xshd/" + doc));
        Assert.Empty(site.Sql("select * from xshd_neirong where nr=@p0", "xshd/" + doc));
    }
}
