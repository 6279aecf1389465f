/*
 * Handles a sign-in form: Button1 reads column mm of table htgl for the name typed in TextBox1 and
 * compares it with TextBox2, issuing a session forms-authentication cookie and redirecting on a
 * match; Button2 only navigates away.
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


public partial class mirorel_htdl : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        String constr = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        con.Open();
        string sql = "select mm from htgl where name=@name";
        SqlCommand com = new SqlCommand(sql, con);
        com.Parameters.AddWithValue("@name", TextBox1.Text);
        SqlDataReader dr = com.ExecuteReader();
        if (dr.Read())
        {
            // Ordinal, case-sensitive text comparison; when no row has that name, no alert is
            // registered at all.
            if (TextBox2.Text == dr.GetValue(0).ToString())
            {
                FormsAuthentication.SetAuthCookie(TextBox1.Text, false);
                // With false the handler keeps running, so the connection is closed and TextBox2
                // cleared on every path.
                Response.Redirect("mirorel_sy_tztg_ht.aspx", false);
            }
            else
            {
                ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('密码错误！')", true);
            }
        }
        con.Close();
        TextBox2.Text = "";
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel_sy.aspx");
    }
}
