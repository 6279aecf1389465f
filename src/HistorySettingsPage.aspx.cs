/*
 * Reads one stored address from the xhzc_wd table and sets it as the src attribute of DutyFrame.
 * This runs on every request, postbacks included, and the connection string comes from the
 * mirorelConnectionString configuration entry.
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

public partial class HistorySettingsPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string conString = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(conString);
        con.Open();

        string strSQL = "select dizhi from xhzc_wd where name='lssz'";
        SqlCommand sqlcom = new SqlCommand(strSQL, con);
        SqlDataReader sqldr = sqlcom.ExecuteReader();
        // Only the first matching row is used; when no row has name 'lssz' the frame keeps the src
        // from the markup.
        if (sqldr.Read())
        {
            DutyFrame.Attributes.Add("src", sqldr.GetValue(0).ToString());
        }

        con.Close();
    }
}
