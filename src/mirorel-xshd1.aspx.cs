/*
 * Shows one news item named by the nr query value. A value starting with xshd/ becomes the
 * iframe's address, and the same value looks up the item's title in xshd_neirong for Label1.
 * Button1 returns to the list page.
 */
using System;
using System.Data;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
public partial class mirorel_xshd1 : System.Web.UI.Page
{
    public string NewsContentKey;
    protected void Page_Load(object sender, EventArgs e)
    {
        NewsContentKey = Request.QueryString["nr"];
        // A missing key, or one without the xshd/ prefix, leaves the frame without a src, but the
        // title query below still runs.
        if (NewsContentKey != null && NewsContentKey.StartsWith("xshd/"))
            iframe1.Attributes.Add("src", NewsContentKey);
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection = new SqlConnection(connectionString);
        thisConnection.Open();   //打开 
        string SQLCommand;
        SQLCommand = "select title from xshd_neirong where nr=@nr";
        SqlCommand thisCommand = new SqlCommand(SQLCommand, thisConnection);
        // A missing key is bound as an empty string, so the parameter always carries a value.
        thisCommand.Parameters.AddWithValue("@nr", NewsContentKey ?? "");
        SqlDataReader thisReader = thisCommand.ExecuteReader();
        if (thisReader.Read())
        {
            Label1.Text = thisReader.GetValue(0).ToString();
        }
        thisConnection.Close();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xshd.aspx");
    }
}
