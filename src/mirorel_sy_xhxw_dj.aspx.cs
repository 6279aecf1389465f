using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Drawing.Imaging;

public partial class mirorel_sy_xhxw_dj : System.Web.UI.Page
{
    /// <summary>
    /// Fills the page from session values: qwe's src points under sy/xhxw/, and three text boxes
    /// get title, time and ly.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an id in session, the page renders with its markup defaults.
        if (Session["id"] == null) return;
        qwe.Attributes["src"] = "sy/xhxw/" + Session["id"].ToString();
        TextBox1.Attributes["value"] = Session["title"].ToString();
        TextBox2.Attributes["value"] = Session["time"].ToString();
        TextBox3.Attributes["value"] = Session["ly"].ToString();
    }
}
