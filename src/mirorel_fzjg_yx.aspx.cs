/*
 * Sets the source of the `my` control to the dizhi stored in the fzjg_wd row named 'yx_gzzz'.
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
public partial class mirorel_fzjg_yx : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(connectionString);
        myConnection.Open();
        string strSql = "select dizhi from fzjg_wd where name='yx_gzzz'";
        SqlCommand myCommand = new SqlCommand(strSql, myConnection);
        SqlDataReader myreader = myCommand.ExecuteReader();
        // Only the first matching row is used. With no row the source attribute is never set, and
        // the connection is still closed.
        if (myreader.Read())
        {

            this.my.Attributes.Add("src", myreader.GetValue(0).ToString());

        }
        myConnection.Close();
        
    }
}
