/*
 * Shows one chosen item by reading id, title, time and ly from session into qwe's src and three
 * text boxes.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_sy_kpzs_dj : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Without an id the page stays blank; title, time and ly are read without null checks, so
        // they must be in session whenever id is.
        if (Session["id"] == null) return;
        string url = "sy/kpzs/" + Session["id"].ToString();
        qwe.Attributes["src"] = url;
        TextBox1.Attributes["value"] = Session["title"].ToString();
        TextBox2.Attributes["value"] = Session["time"].ToString();
        TextBox3.Attributes["value"] = Session["ly"].ToString();
    }
}
