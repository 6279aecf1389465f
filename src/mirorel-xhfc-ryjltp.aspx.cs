/*
 * Navigation page: Button1 and Button2 each redirect to a different follow-on page, and the load
 * handler does no work, so this page reads and stores nothing.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

public partial class mirorel_xhfc_ryjltp : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel_xhfc_ryjl_more.aspx");
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel_xhfc_ryjl_more2.aspx");
    }
}
