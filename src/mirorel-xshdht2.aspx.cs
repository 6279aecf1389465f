/*
 * Admin page for removing one xshd_neirong item. Picking an id in DropDownList4 loads that row
 * into Label1 and Label9, and the labels carry the choice across postbacks to Button4_Click1. That
 * handler deletes the file named by Label9 and every row whose nr equals it, then clears the
 * labels. A delete without a loaded selection is refused.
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
using System.IO;
public partial class mirorel_xshdht2 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xshdht.aspx");
    }
    protected void DropDownList4_SelectedIndexChanged(object sender, EventArgs e)
    {
        // The labels are cleared first, so a failed lookup leaves both empty, which the delete
        // handler treats as no selection.
        Label1.Text = "";
        Label9.Text = "";
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection = new SqlConnection(connectionString);
        thisConnection.Open();   //打开 
        string SQLCommand;
        SQLCommand = "select * from xshd_neirong where id=@id";
        SqlCommand thisCommand = new SqlCommand(SQLCommand, thisConnection);
        thisCommand.Parameters.AddWithValue("@id", DropDownList4.Text);
        SqlDataReader thisReader = thisCommand.ExecuteReader();
        if (thisReader.Read())
        {
            // Columns are read by position: column 2 is the value later matched against nr and
            // used as a file path, and column 1 is the displayed title.
            Label9.Text = thisReader.GetValue(2).ToString();
            Label1.Text = thisReader.GetValue(1).ToString();
        }
        thisConnection.Close();
    }        
    protected void DropDownList4_TextChanged(object sender, EventArgs e)
    {

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xshdht.aspx");
    }
    protected void Button4_Click(object sender, EventArgs e)
    {

    }
    protected void Button4_Click1(object sender, EventArgs e)
    {
        if ((Label1.Text == "") || (Label9.Text == ""))
        {
            ClientScript.RegisterStartupScript(GetType(), "提示", "alert('请重新选择标题！')", true);
            return;
        }
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection = new SqlConnection(connectionString);
        thisConnection.Open(); 
       
        // MapPath("") gives the current page's directory. The file is removed only if present, so
        // a missing file doesn't block the row delete.
        if (File.Exists(Server.MapPath("") + "\\" + Label9.Text))
        {
             File.Delete(Server.MapPath("") + "\\" + Label9.Text);
        }
        // Rows are deleted by nr rather than by the chosen id, so every row sharing that value
        // goes.
        string nr = Label9.Text;
        string sql = "delete from xshd_neirong where nr=@nr";
        SqlCommand cmd = new SqlCommand(sql, thisConnection);
        cmd.Parameters.AddWithValue("@nr", nr);
        cmd.ExecuteNonQuery();
        thisConnection.Close();
        // Clearing the labels and hiding Button4 keeps the same item from being deleted twice;
        // Button3 is shown for returning to the list.
        Label1.Text = "";
        Label9.Text = "";
        Button3.Visible = true;
        Button4.Visible = false;
       
    }


}
