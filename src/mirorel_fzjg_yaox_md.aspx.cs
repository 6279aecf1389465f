/*
 * Shows fzjg_yaox entries. On the first request the row with the largest seed fills my's src and
 * the three text boxes. Each grid row's Button1 is wired in RowCreated to CtlButton_Click, which
 * loads the row whose dizhi matches the clicked row. Columns are read by ordinal from select *, so
 * they depend on the table's column order.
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

public partial class mirorel_fzjg_yaox_md : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection conn = new SqlConnection(strConn);
            conn.Open();

            // max returns a single row even on an empty table, where the value is NULL.
            string commandString1 = "select max(seed) from fzjg_yaox";
            SqlCommand cmd1 = new SqlCommand(commandString1, conn);

            SqlDataReader dr1 = cmd1.ExecuteReader();
            if (dr1.Read())
            {
                string seed = dr1.GetValue(0).ToString();

                // A second connection is needed because dr1 is still open on conn.
                string strConnOne = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                SqlConnection connOne = new SqlConnection(strConnOne);
                connOne.Open();

                string commandStringOne = "select * from fzjg_yaox where seed=@seed";
                SqlCommand cmdOne = new SqlCommand(commandStringOne, connOne);
                cmdOne.Parameters.AddWithValue("@seed", seed);

                SqlDataReader drOne = cmdOne.ExecuteReader();
                if (drOne.Read())
                {
                    // Ordinal 4 holds the address used as src; ordinal 1 gets the fixed suffix,
                    // and ordinals 2 and 3 are copied as they are.
                    my.Attributes.Add("src", drOne.GetValue(4).ToString());
                    TextBox1.Text = drOne.GetValue(1).ToString() + "药学专业委员会名单";
                    TextBox2.Text = drOne.GetValue(2).ToString();
                    TextBox3.Text = drOne.GetValue(3).ToString();
                }

                connOne.Close();


            }

            conn.Close();


        }
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// RowCreated runs again on postback when the grid is rebuilt, so the Click handler is attached
    /// on each request and the button's event can fire.
    /// </summary>
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        if (e.Row.RowType != DataControlRowType.DataRow)
        {
            return;
        }
        else
        {
            if (e.Row.FindControl("Button1") != null)
            {
                Button CtrlBtn = (Button)e.Row.FindControl("Button1");
                CtrlBtn.Click += new EventHandler(CtlButton_Click);
            }
        }
    }

    private void CtlButton_Click(object sender, System.EventArgs e)
    {
        String strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(strConn);
        conn.Open();

        Button btn = (Button)sender;
        // The button's parent is its cell and the cell's parent is the row, so Button1 must sit
        // directly in a cell.
        GridViewRow row = (GridViewRow)btn.Parent.Parent;

        // The grid's single data key is dizhi; if several rows share it, the first one read fills
        // the boxes.
        string dizhi = GridView1.DataKeys[row.RowIndex].Value.ToString();
        my.Attributes.Add("src", dizhi);


        String commandStringFirst = "select * from fzjg_yaox where dizhi=@dizhi";
        SqlCommand cmd = new SqlCommand(commandStringFirst, conn);
        cmd.Parameters.AddWithValue("@dizhi", dizhi);
        SqlDataReader dr = cmd.ExecuteReader();

        if (dr.Read())
        {
            TextBox1.Text = dr.GetValue(1).ToString() + "药学专业委员会名单";
            TextBox2.Text = dr.GetValue(2).ToString();
            TextBox3.Text = dr.GetValue(3).ToString();
        }
    

        conn.Close();
    }

}
