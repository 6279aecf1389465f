/*
 * Adds the title typed in TextBox1 as a row in xhfc_tpbdbt, then reloads the page.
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

public partial class mirorel_xhfc_tpbdbt_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string message;
        string title;
        title = TextBox1.Text;
        message = "文件上传成功：";

        string constr = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        con.Open();

       

        message = message + "[" + title + "]";
        Label5.Visible = true;
        Label5.Text = message;

        string sql = "insert into xhfc_tpbdbt(title) values(@title)";
        SqlCommand com = new SqlCommand(sql, con);
        com.Parameters.AddWithValue("@title", title);
        // finally closes the connection even if the insert throws.
        try { com.ExecuteNonQuery(); }
        finally { con.Close(); }

        // The redirect turns the post into a fresh GET, so a browser refresh does not insert the
        // title again.
        Response.Redirect("mirorel_xhfc_tpbdbt_ht.aspx");
    }
}
