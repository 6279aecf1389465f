/*
 * Displays the time passed in the query string by mirorel_xhtx on Label1, and sends the user to
 * mirorel-xhtx4.aspx from Button1.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_xhtx2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // HtmlEncode keeps markup inside the query value from rendering as HTML.
        Label1.Text= HttpUtility.HtmlEncode(Request.QueryString["time"]);

    }
    protected void SqlDataSource2_Selecting(object sender, SqlDataSourceSelectingEventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xhtx4.aspx");
    }
}
