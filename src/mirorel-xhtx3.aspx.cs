/*
 * Shows one article from xhtx_qkml in an iframe, chosen by the nrdizhi query value, and puts the
 * article's title in Label1. Page_Load fills the dizhi field on every request, and the button
 * handlers run after it on a postback, so they read the same value. Button2 looks up the article's
 * time and opens mirorel-xhtx2.aspx for that time. Button1 moves to the next article in the same
 * time group by adding one to the stored no and then redirecting back to this page. Button3 opens
 * mirorel-xhtx4.aspx.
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

public partial class mirorel_xhtx3 : System.Web.UI.Page
{
     /// <summary>
     /// Holds the raw nrdizhi query value for the current request only, because a new page instance
     /// is created for each request.
     /// </summary>
     private string dizhi;
    protected void Page_Load(object sender, EventArgs e)
    {
        dizhi = Request.QueryString["nrdizhi"];

        // The "xhtx/" prefix check controls only the iframe source. The title lookup below still
        // uses the unchecked value.
        if (dizhi != null && dizhi.StartsWith("xhtx/"))
            iframe1.Attributes.Add("src", dizhi);
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(connectionString);
        myConnection.Open();
        string strSql = "select title from xhtx_qkml where nrdizhi=@nrdizhi";
        SqlCommand myCommand = new SqlCommand(strSql, myConnection);
        // A null query value is sent as an empty string, so the parameter always carries a value.
        // It then matches only rows whose nrdizhi is empty.
        myCommand.Parameters.AddWithValue("@nrdizhi", dizhi ?? "");
        SqlDataReader myreader = myCommand.ExecuteReader();
        // Only the first matching row is used. If no row matches, Label1 keeps the text it already
        // had.
        if (myreader.Read())
        {

            this.Label1.Text = myreader.GetValue(0).ToString();
        }
        myConnection.Close();
      
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(connectionString);
        myConnection.Open();
        string strSql = "select time from xhtx_qkml where nrdizhi=@nrdizhi";
        SqlCommand myCommand = new SqlCommand(strSql, myConnection);
        myCommand.Parameters.AddWithValue("@nrdizhi", Request.QueryString["nrdizhi"] ?? "");
        SqlDataReader myreader = myCommand.ExecuteReader();
        if (myreader.Read())
        {
            string time = myreader.GetValue(0).ToString();
            // Passing false lets the handler continue, so the connection below is still closed.
            // The time's string form is appended to the URL as it stands.
            Response.Redirect("mirorel-xhtx2.aspx?time=" +time, false);
        }
        myConnection.Close();
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(connectionString);
        myConnection.Open();
        string strSql = "select time from xhtx_qkml where nrdizhi=@nrdizhi";
        SqlCommand myCommand = new SqlCommand(strSql, myConnection);
        myCommand.Parameters.AddWithValue("@nrdizhi", dizhi ?? "");
        SqlDataReader myreader = myCommand.ExecuteReader();
        // Each nested query opens its own connection, because the outer reader still holds the
        // previous connection open.
        if (myreader.Read())
        {
            string connectionString1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection myConnection1 = new SqlConnection(connectionString1);
            myConnection1.Open();
            string strSql1 = "select no from xhtx_qkml where time=@time and nrdizhi=@nrdizhi";
            SqlCommand myCommand1 = new SqlCommand(strSql1, myConnection1);
            myCommand1.Parameters.AddWithValue("@time", myreader.GetValue(0).ToString());
            myCommand1.Parameters.AddWithValue("@nrdizhi", dizhi ?? "");
            SqlDataReader myreader1 = myCommand1.ExecuteReader();
            if (myreader1.Read())
            {
                string no = myreader1.GetValue(0).ToString();
               // The stored no must parse as an Int32, otherwise Convert throws. For example, no
               // "3" becomes "4", and the next query looks for row 4 with the same time.
               int no1=Convert.ToInt32(no);
                no1=no1+1;
                no=Convert.ToString(no1);
                string connectionString2 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                SqlConnection myConnection2 = new SqlConnection(connectionString2);
                myConnection2.Open();
                string strSql2 = "select nrdizhi from xhtx_qkml where no=@no and time=@time";
                SqlCommand myCommand2 = new SqlCommand(strSql2, myConnection2);
                myCommand2.Parameters.AddWithValue("@no", no);
                // The outer reader is still on its first row, so this reads the same time value
                // again.
                myCommand2.Parameters.AddWithValue("@time", myreader.GetValue(0).ToString());
                SqlDataReader myreader2 = myCommand2.ExecuteReader();
                if (myreader2.Read())
                {
                    this.iframe1.Attributes.Add("src", myreader2.GetValue(0).ToString());
                    dizhi = myreader2.GetValue(0).ToString();
                    // With false, the code below still runs and sets Label1, but that text goes
                    // out only in this redirecting response. The browser then loads the new
                    // article through Page_Load.
                    Response.Redirect("mirorel-xhtx3.aspx?nrdizhi=" + dizhi, false);                
                    string connectionString3 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                    SqlConnection myConnection3 = new SqlConnection(connectionString3);
                    myConnection3.Open();
                    string strSql3 = "select title from xhtx_qkml where nrdizhi=@nrdizhi";
                    SqlCommand myCommand3 = new SqlCommand(strSql3, myConnection3);
                    myCommand3.Parameters.AddWithValue("@nrdizhi", dizhi ?? "");
                    SqlDataReader myreader3 = myCommand3.ExecuteReader();
                    if (myreader3.Read())
                    {

                        this.Label1.Text = myreader3.GetValue(0).ToString();
                    }
                    myConnection3.Close();

                }
                else
                {
                    // Reached when no row has no+1 in the same time group. This happens with the
                    // highest number, and also when a number in the sequence was never stored,
                    // such as slots 0, 1 and 3 with 2 missing.
                    ClientScript.RegisterStartupScript(GetType(), "提示", "alert('此篇为最后一篇！')", true);

                }
                myConnection2.Close();
            }
            myConnection1.Close();
        }
        myConnection.Close();

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xhtx4.aspx");
    }
}
