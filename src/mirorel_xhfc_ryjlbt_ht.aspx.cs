/*
 * Button1 inserts the title typed in TextBox1 into table xhfc_ryjlbt and then redirects back to
 * this same page.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class mirorel_xhfc_ryjlbt_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string message;
        string title;
        title = TextBox1.Text;
        message = "上传成功：";

        string constr = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        con.Open();

        // Label2 is set before the insert, but Response.Redirect ends this response, so the
        // message is not rendered.
        message = message + "[" + title + "]";
        Label2.Visible = true;
        Label2.Text = message;

        string sql = "insert into xhfc_ryjlbt(title) values(@title)";
        SqlCommand com = new SqlCommand(sql, con);
        com.Parameters.AddWithValue("@title", title);
        try { com.ExecuteNonQuery(); }
        finally { con.Close(); }
        // The redirect turns the postback into a new GET, so refreshing the browser does not
        // repeat the insert.
        Response.Redirect("mirorel_xhfc_ryjlbt_ht.aspx");
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
