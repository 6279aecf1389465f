/*
 * Tests the pages that frame the association's .mht documents: introduction, charter, history,
 * organisation structure and the branch duty and member-list pages. It also tests the admin pages
 * that replace those documents or add and delete member lists. Setup goes either through the admin
 * forms (AddList, Replace) or writes rows directly with site.Sql. Checks read frame sources and
 * field values from pages and compare files under site.Root and table rows.
 */
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace Mirorel.Tests;

[Collection("Site")]
public class AssociationAndBranchTests
{
    readonly Site site;
    readonly Browser b;
    public AssociationAndBranchTests(Site site) { this.site = site; b = site.NewBrowser(); }

    /// <summary>
    /// A minimal MIME header with a short body, used wherever an upload's content is not checked.
    /// Replace uploads its own bytes when it checks the written file.
    /// </summary>
    static readonly byte[] Doc = Encoding.UTF8.GetBytes("MIME-Version: 1.0\r\n\r\ni6");

    [Fact]
    public void IntroShowsItsDocument() => Assert.Equal("xhjj/xhjj.mht", b.Get("mirorel_xhjj.aspx").Src("my"));

    [Fact]
    public void CharterShowsItsDocumentAndDate()
    {
        // The charter page reads its date from the xhzc_wd row named xhzc, so that row is set to a
        // known value first.
        site.Sql("update xhzc_wd set time='2029年2月3日' where name='xhzc'");
        var page = b.Get("mirorel_xhzc.aspx");
        Assert.Equal("xhzc/xhzc.mht", page.Src("my"));
        Assert.Equal("2029年2月3日", page.Value("TextBox1"));
    }

    [Fact]
    public void HistoryShowsItsDocument() => Assert.Equal("xhzc/lssz.mht", b.Get("HistorySettingsPage.aspx").Src("DutyFrame"));

    [Fact]
    public void BranchDutyPagesShowTheirDocuments()
    {
        // Only the jc branch gets its duties row inserted here; the other three pages are expected
        // to find theirs already in place.
        site.Sql("insert into fzjg_wd(name,dizhi) values('jc_gzzz','fzjg/jc/jc_gzzz.mht')");
        Assert.Equal("fzjg/jc/jc_gzzz.mht", b.Get("mirorel-fzjg-jc.aspx").Src("DutyFrame"));
        Assert.Equal("fzjg/yaox/yaox_gzzz.mht", b.Get("OrgYaoxDutiesPage.aspx").Src("DutyFrame"));
        Assert.Equal("fzjg/yx/yx_gzzz.mht", b.Get("mirorel_fzjg_yx.aspx").Src("my"));
        Assert.Equal("fzjg/fy/fy_zjjs.mht", b.Get("mirorel_fzjg_fy_zjjs.aspx").Src("my"));
    }

    [Fact]
    public void MemberListsOpenOnTheNewestSessionAndShowAnother()
    {
        // The fy and yaox lists are added through their admin pages, while the nm and jc lists are
        // inserted as rows directly.
        MemberList("fy", "MemberFrame", "妇幼", true);
        MemberList("yaox", "my", "药学", true);
        MemberList("nm", "my", "农牧", false);
        // The home page links the nm member list by its full name.
        Assert.Contains("<a href=\"mirorel_fzjg_nm_md.aspx\">农牧专业委员会名单</a>", b.Get("mirorel_sy.aspx").Html);
        MemberList("jc", "my", "检测", false);
    }

    /// <summary>
    /// Adds sessions 601 and 602 for a branch and checks that the member page opens on 602, the
    /// later one. It then clicks the 601 row's button and checks that session.
    /// </summary>
    void MemberList(string br, string frame, string label, bool viaAdmin)
    {
        // For session "601" the day is its last digit, giving 2030年3月1日, and the document is
        // fzjg/<br>/i6<br>601.mht.
        foreach (var (no, place) in new[] { ("601", "甲地"), ("602", "乙地") })
            if (viaAdmin) AddList(br, no, place);
            else site.Sql($"insert into fzjg_{br}(jieshu,time,didian,dizhi) values(@p0,@p1,@p2,@p3)", $"第{no}届", $"2030年3月{no[^1]}日", place, $"fzjg/{br}/i6{br}{no}.mht");
        var md = b.Get($"mirorel_fzjg_{br}_md.aspx");
        Shows("602", "乙地");
        // Row gives the 601 row's position among the session cells. The same position then picks
        // that row's button among all buttons whose names end in Button1.
        md = b.Click(md, Regex.Matches(md.Html, "name=\"([^\"]*Button1)\"")[Row(md, "第601届")].Groups[1].Value);
        Shows("601", "甲地");

        // A local function reading md, so it checks whichever page md holds at the time of the
        // call.
        void Shows(string no, string place)
        {
            Assert.Equal($"fzjg/{br}/i6{br}{no}.mht", md.Src(frame));
            Assert.Equal($"第{no}届{label}专业委员会名单", md.Value("TextBox1"));
            Assert.Equal($"2030年3月{no[^1]}日", md.Value("TextBox2"));
            Assert.Equal(place, md.Value("TextBox3"));
        }
    }

    [Fact]
    public void OrganisationStructureOpensARowAndSwitches()
    {
        // zzgj takes eight values by position. The first two become the iframe sources and the
        // other six fill TextBox1 to TextBox6 in order.
        foreach (var n in new[] { "1", "2" })
            site.Sql("insert into zzgj values(@p0,@p1,@p2,@p3,@p4,@p5,@p6,@p7)", $"i6a{n}.mht", $"i6b{n}.mht", $"i6构架{n}", $"时间{n}", $"地点{n}", $"下属{n}", $"时间i{n}", $"地点i{n}");
        // A new browser opening the structure page without choosing a row gets no document in
        // iframe1.
        Assert.Null(site.NewBrowser().Get("mirorel_zzgj.aspx").Src("iframe1"));
        var list = b.Get("mirorel_zzgj_t.aspx");
        // Choosing a row on the list page opens mirorel_zzgj.aspx for that row, and that page has
        // row targets of its own for switching.
        var page = b.PostBack(list, list.RowTarget("i6构架1"));
        Assert.EndsWith("/mirorel_zzgj.aspx", page.Url.AbsolutePath);
        Shows("1");
        page = b.PostBack(page, page.RowTarget("i6构架2"));
        Shows("2");

        void Shows(string n)
        {
            Assert.Equal($"./zzgj/i6a{n}.mht", page.Src("iframe1"));
            Assert.Equal($"./zzgj/i6b{n}.mht", page.Src("iframe2"));
            var values = new[] { $"i6构架{n}", $"时间{n}", $"地点{n}", $"下属{n}", $"时间i{n}", $"地点i{n}" };
            for (var i = 0; i < 6; i++) Assert.Equal(values[i], page.Value($"TextBox{i + 1}"));
        }
    }

    [Fact]
    public void IntroIsReplaced() => Replace("mirorel_xhjj_ht.aspx", "Button3", "FileUpload1", "xhjj/", "xhjj", "xhjj_wd");

    [Fact]
    public void CharterWithItsDateAndHistoryAreReplaced()
    {
        // The charter replacement also posts year 2031, month 7 and day 8, stored as the text
        // 2031年7月8日.
        Replace("mirorel_xhzc_ht.aspx", "Button3", "FileUpload1", "xhzc/", "xhzc", "xhzc_wd", new() { ["DropDownList1"] = "2031", ["DropDownList2"] = "7", ["DropDownList3"] = "8" });
        Assert.Equal("2031年7月8日", site.Sql("select time from xhzc_wd where name='xhzc'").Single()[0]);
        // History uses Button1 and FileUpload2 on the same charter admin page and is stored under
        // the name lssz.
        Replace("mirorel_xhzc_ht.aspx", "Button1", "FileUpload2", "xhzc/", "lssz", "xhzc_wd");
    }

    /// <summary>A wrong name and a wrong format alert; the document's own name replaces its file and row.</summary>
    void Replace(string admin, string button, string upload, string dir, string name, string table, Dictionary<string, string> fields = null)
    {
        var page = b.Get(admin);
        // A file not named after the document is refused first; then the right name with a .doc
        // extension is refused for its format.
        Assert.Contains("文件命名错误！", b.Click(page, button, null, new() { [upload] = ("i6wrong.mht", Doc) }).Alerts);
        Assert.Contains("文件格式不正确！", b.Click(page, button, null, new() { [upload] = (name + ".doc", Doc) }).Alerts);
        var doc = Encoding.UTF8.GetBytes("i6 new " + name);
        // The upload's folder is dropped. The bytes replace dir + name + ".mht", and exactly one
        // row of the table must point at that path.
        Assert.Contains("文件更新成功！", b.Click(page, button, fields, new() { [upload] = ("docs/" + name + ".mht", doc) }).Alerts);
        Assert.Equal(doc, File.ReadAllBytes(Path.Combine(site.Root, dir + name + ".mht")));
        Assert.Single(site.Sql($"select * from {table} where name=@p0 and dizhi=@p1", name, dir + name + ".mht"));
    }

    [Fact]
    public void YaoxAdmin() => BranchAdmin("yaox");

    [Fact]
    public void YxAdmin() => BranchAdmin("yx");

    [Fact]
    public void FyAdminWithExpertIntroduction()
    {
        BranchAdmin("fy");
        // Only fy has a third upload, the expert introduction fy_zjjs, stored in fzjg_wd.
        Replace("mirorel_fzjg_fy_ht.aspx", "Button2", "FileUpload3", "fzjg/fy/", "fy_zjjs", "fzjg_wd");
    }

    /// <summary>Adds a member list (the *_md page shows it), alerts on a name already there and on no file, deletes it, replaces the duties.</summary>
    void BranchAdmin(string br)
    {
        var admin = AddList(br, "701", "丙地");
        var file = Path.Combine(site.Root, $"fzjg/{br}/i6{br}701.mht");
        Assert.True(File.Exists(file));
        // The day comes from the last digit of 701, giving 2030年3月1日 in the admin grid.
        Assert.Contains("<td>2030年3月1日</td><td>丙地</td>", admin.Html);
        // The yx member page is left out of this check.
        if (br != "yx") Assert.StartsWith("第701届", b.Get($"mirorel_fzjg_{br}_md.aspx").Value("TextBox1"));
        // Reusing the 701 file name for session 702 alerts that the file exists. Passing "" sends
        // no upload and alerts to choose a file.
        Assert.Contains("文件已存在！", AddList(br, "702", "丁地", $"i6{br}701.mht").Alerts);
        Assert.Contains("请选择文件！", AddList(br, "702", "丁地", "").Alerts);
        // The delete posts to the GridView1 target with the argument Delete$<row index>, the index
        // being the one Row counts.
        admin = b.PostBack(admin, admin.PostBackTargets.First(t => t.EndsWith("GridView1")), "Delete$" + Row(admin, "第701届"));
        // Row returns -1 once no session cell reads 第701届.
        Assert.Equal(-1, Row(admin, "第701届"));
        Assert.False(File.Exists(file));
        Assert.Empty(site.Sql($"select * from fzjg_{br} where jieshu='第701届'"));
        Replace($"mirorel_fzjg_{br}_ht.aspx", "Button3", "FileUpload1", $"fzjg/{br}/", $"{br}_gzzz", "fzjg_wd");
    }

    /// <summary>
    /// A null file means docs/i6&lt;br&gt;&lt;no&gt;.mht, whose folder the server drops. "" means
    /// no upload at all, and any other value is used as the file name. The day is the last
    /// character of no.
    /// </summary>
    WebPage AddList(string br, string no, string place, string file = null) =>
        b.Click(b.Get($"mirorel_fzjg_{br}_ht.aspx"), "Button1",
            new() { ["TextBox2"] = no, ["DropDownList1"] = "2030", ["DropDownList2"] = "3", ["DropDownList3"] = no[^1..], ["TextBox4"] = place },
            file == "" ? null : new() { ["FileUpload2"] = (file ?? $"docs/i6{br}{no}.mht", Doc) });

    /// <summary>The index of the grid row whose cell is text, -1 if none.</summary>
    static int Row(WebPage page, string text) =>
        Regex.Matches(page.Html, "<td>第[^<]*届</td>").Select(m => m.Value).ToList().IndexOf($"<td>{text}</td>");
}
