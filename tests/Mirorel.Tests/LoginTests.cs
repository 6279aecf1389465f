/*
 * Checks three things: a fresh browser is sent from the password page to the login page, a wrong
 * password alerts and stays on the login page, and the starting 管理员/mirorel account reaches the
 * notices admin page and can then open the password page.
 */
using Xunit;

namespace Mirorel.Tests;

[Collection("Site")]
public class LoginTests
{
    readonly Site site;
    public LoginTests(Site site) => this.site = site;

    [Fact]
    public void StartingAccountLogsInAndWrongPasswordAlerts()
    {
        // Built directly from the base URL, this browser starts with no session, so mmgl.aspx
        // redirects it to htdl.aspx.
        var browser = new Browser(site.BaseUrl);
        Assert.EndsWith("/htdl.aspx", browser.Get("mmgl.aspx").Url.AbsolutePath);
        var login = browser.Get("htdl.aspx");
        var wrong = browser.Click(login, "Button1", new() { ["TextBox1"] = "管理员", ["TextBox2"] = "wrong" });
        Assert.Contains("密码错误！", wrong.Alerts);
        Assert.EndsWith("/htdl.aspx", wrong.Url.AbsolutePath);
        var admin = browser.Click(login, "Button1", new() { ["TextBox1"] = "管理员", ["TextBox2"] = "mirorel" });
        Assert.EndsWith("/mirorel_sy_tztg_ht.aspx", admin.Url.AbsolutePath);
        Assert.EndsWith("/mmgl.aspx", browser.Get("mmgl.aspx").Url.AbsolutePath);
    }
}
