/*
 * Reads the Title query-string value into a public field and shows it in Label1, HTML-encoded so
 * any markup in the value renders as plain text.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;        //引入名称空间
using MyNewCode;                     //引入自定义名称空间

public partial class PhotoListPage : System.Web.UI.Page
{
    public string QueryTitle;
    protected void Page_Load(object sender, EventArgs e)
    {
        QueryTitle = Request.QueryString["Title"];
        Label1.Text = HttpUtility.HtmlEncode(QueryTitle);
    }
}
