/*
 * On every request, postbacks included, reads the dizhi and time of the xhzc_wd row named 'xhzc'
 * into my's src and TextBox1. The two values come from two queries on separate connections.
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

public partial class mirorel_xhzc : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        String strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(strConn);
        conn.Open();

        // With several 'xhzc' rows, the first row returned is used; the query has no ORDER BY.
        String commandString = "select dizhi from xhzc_wd where name='xhzc'";
        SqlCommand cmd = new SqlCommand(commandString, conn);

        SqlDataReader dr = cmd.ExecuteReader();
        if (dr.Read())
        {
            my.Attributes.Add("src",dr.GetValue(0).ToString());
        }

        conn.Close();

        //获取时间
        String strConn1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn1 = new SqlConnection(strConn1);
        conn1.Open();

        // time is stored by mirorel_xhzc_ht as text built from the year, month and day drop-downs,
        // and it is shown unchanged.
        String commandString1 = "select time from xhzc_wd where name='xhzc'";
        SqlCommand cmd1 = new SqlCommand(commandString1, conn1);

        SqlDataReader dr1 = cmd1.ExecuteReader();
        if (dr1.Read())
        {
            TextBox1.Text = dr1.GetValue(0).ToString();
        }

        conn1.Close();
    }
}
