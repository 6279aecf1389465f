/*
 * Shows a list document in the iframe my, with its details in three text boxes. On first load it
 * shows the fzjg_nm row with the highest seed. After that, each grid row's Button1 is wired to
 * CtlButton_Click, which shows the row whose dizhi equals that grid row's data key. Both paths
 * fill the frame and boxes from the same column positions.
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

public partial class mirorel_fzjg_nm_md : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Runs only on the first request; on postbacks the text boxes keep their posted values and
        // the grid buttons drive changes.
        if (!IsPostBack)
        {
            string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection thisConnection = new SqlConnection(connectionString);
            thisConnection.Open();
            string    SQLCommand1 = "select max(seed) from fzjg_nm";          
            SqlCommand thisCommand1 = new SqlCommand(SQLCommand1, thisConnection);
            SqlDataReader thisReader1 = thisCommand1.ExecuteReader();
            // A max() query returns one row even when no rows match, so this branch runs whenever
            // the query succeeds.
            if (thisReader1.Read())
            {
                string seed = thisReader1.GetValue(0).ToString();                
                string connectionString3 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                // A second connection is needed because thisReader1 still holds the first one
                // open, and a connection with an open reader can't run another command.
                SqlConnection thisConnection3 = new SqlConnection(connectionString3);
                thisConnection3.Open();   //打开          
                string SQLCommand3 = "select * from fzjg_nm where seed=@seed";
                SqlCommand thisCommand3 = new SqlCommand(SQLCommand3, thisConnection3);
                thisCommand3.Parameters.AddWithValue("@seed", seed);
                SqlDataReader thisReader3 = thisCommand3.ExecuteReader();
                if (thisReader3.Read())
                {
                    // Column 4 is the frame address, column 1 gets a fixed suffix for the title
                    // box, and columns 2 and 3 are copied as they are.
                    my.Attributes.Add("src", thisReader3.GetValue(4).ToString());
                    TextBox1.Text = thisReader3.GetValue(1).ToString() + "农牧专业委员会名单";
                    TextBox2.Text = thisReader3.GetValue(2).ToString();
                    TextBox3.Text = thisReader3.GetValue(3).ToString();
                }
                thisConnection3.Close();                              
            }
            thisConnection.Close();
        }
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {
        
    }
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow)
        {
            return;
        }
        // RowCreated fires on every request, including postbacks where rows are rebuilt from view
        // state, so the Click handler is attached again before the button's event is raised.
        if (e.Row.FindControl("Button1") != null)
        {
            Button btn = (Button)e.Row.FindControl("Button1");
            btn.Click += new EventHandler(this.CtlButton_Click);
        }
    }
    private void CtlButton_Click(object sender, EventArgs e)
    {
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection = new SqlConnection(connectionString);
        thisConnection.Open();
        Button btn = (Button)sender;
        // The button's parent is its cell and the cell's parent is the GridViewRow, so this cast
        // depends on Button1 sitting directly in a cell.
        GridViewRow gvr = (GridViewRow)btn.Parent.Parent;
        string dizhi = GridView1.DataKeys[gvr.RowIndex].Value.ToString();
        my.Attributes.Add("src", dizhi);
        string SQLCommand3 = "select * from fzjg_nm where dizhi=@dizhi";
        SqlCommand thisCommand3 = new SqlCommand(SQLCommand3, thisConnection);
        thisCommand3.Parameters.AddWithValue("@dizhi", dizhi);
        SqlDataReader thisReader3 = thisCommand3.ExecuteReader();
        // If several rows share the address, only the first one returned is shown.
        if (thisReader3.Read())
        {
            TextBox1.Text = thisReader3.GetValue(1).ToString() + "农牧专业委员会名单";
            TextBox2.Text = thisReader3.GetValue(2).ToString();
            TextBox3.Text = thisReader3.GetValue(3).ToString();
        }
        thisConnection.Close();       
    }
    
}
