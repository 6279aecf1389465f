/*
 * Shows the image named by the fmimage query value and looks up its time in xhtx_qkh into Label1.
 * Clicking the image forwards that time to mirorel-xhtx2.aspx in the query string, and Button1
 * goes to mirorel-xhtx4.aspx.
 */
using System;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient; 

public partial class mirorel_xhtx : System.Web.UI.Page
{public string FmImage;
    protected void Page_Load(object sender, EventArgs e)
    {
       // The query value is used directly as the image URL.
       FmImage= Request.QueryString["fmimage"];
        ImageButton1.ImageUrl = FmImage;
        string conStr = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(conStr);
        con.Open();
        string sql = "select time from xhtx_qkh where fmimage=@fmimage";
        SqlCommand com = new SqlCommand(sql, con);
        // A missing fmimage becomes an empty string; a null value would leave the parameter
        // unsupplied.
        com.Parameters.AddWithValue("@fmimage", FmImage ?? "");
        SqlDataReader dr = com.ExecuteReader();
        // Only the first row is read. With no match, Label1 keeps its markup text.
        if (dr.Read())
        {
            Label1.Text = dr.GetValue(0).ToString();
        }
        con.Close();
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {
             // Page_Load runs again on this postback before the click handler, so Label1 already
             // holds the freshly looked-up time. The time is appended to the URL as-is.
             string time = Label1.Text;
           
            Response.Redirect("mirorel-xhtx2.aspx?time=" + time);
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xhtx4.aspx");
    }
}
