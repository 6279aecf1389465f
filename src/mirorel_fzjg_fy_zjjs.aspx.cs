/*
 * Points the iframe my at the address stored in the fzjg_wd row named fy_zjjs, rereading it on
 * every request including postbacks. The fzjg_wd rows are named addresses, which the upload pages
 * also write.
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

public partial class mirorel_fzjg_fy_zjjs : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection = new SqlConnection(connectionString);
        thisConnection.Open();   //打开          

        string SQLCommand;
        SQLCommand = "select dizhi from fzjg_wd where name='fy_zjjs'";
        SqlCommand thisCommand = new SqlCommand(SQLCommand, thisConnection);
        SqlDataReader thisReader = thisCommand.ExecuteReader();
        // Only the first matching row is used; with no row, the frame's src is left unchanged.
        if (thisReader.Read())
        {
            my.Attributes.Add("src", thisReader.GetValue(0).ToString());
        }
        thisConnection.Close();
    }
}
