/*
 * Shows one row of the fzjg_fy table: a frame address is set as the src of MemberFrame, and three
 * text values go into TextBox1 to TextBox3. On first load the row is the one holding the largest
 * seed. After that, Button1 in a GridView1 data row picks the row by the grid's data key; its
 * click handler is attached as each row is created. Both paths read columns by position: column 4
 * is the frame address, columns 1 to 3 fill the text boxes, and a fixed suffix is added after
 * column 1.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Data;
using System.Data.SqlClient;
using MyNewCode;
public partial class mirorel_fzjg_fy_md : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // Postbacks skip this block, so a row chosen through the grid button is not replaced by
        // the newest row.
        if (!IsPostBack)
        {
            //显示最新内容
            string connstr1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection conn1 = new SqlConnection(connstr1);
            conn1.Open();

            //查出seed最大的这组数据的dizhi
            string cmdstr4 = "select max(seed) from fzjg_fy";
            SqlCommand cmd4 = new SqlCommand(cmdstr4, conn1);
            SqlDataReader rd4 = cmd4.ExecuteReader();
            if (rd4.Read())
            {
                // max(seed) returns one row even on an empty table; the value is then DBNull and
                // becomes an empty string here.
                string seed = rd4.GetValue(0).ToString();

                string connstr2 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                // A second connection is opened because rd4 is still open on conn1 and holds that
                // connection.
                SqlConnection conn2 = new SqlConnection(connstr2);
                conn2.Open();

                string cmdstr2 = "select * from fzjg_fy where seed=@seed";
                SqlCommand cmd2 = new SqlCommand(cmdstr2, conn2);
                cmd2.Parameters.AddWithValue("@seed", seed);
                SqlDataReader rd2 = cmd2.ExecuteReader();
                if (rd2.Read())
                {
                    MemberFrame.Attributes.Add("src", rd2.GetValue(4).ToString());
                    TextBox1.Text = rd2.GetValue(1).ToString() + "妇幼专业委员会名单";
                    TextBox2.Text = rd2.GetValue(2).ToString();
                    TextBox3.Text = rd2.GetValue(3).ToString();
                }

                conn2.Close();

            }
            conn1.Close();
        }
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {
        
    }
    /// <summary>
    /// RowCreated also fires when rows are rebuilt from view state on a postback, so the Click
    /// handler is attached again on each request, before the click event is raised.
    /// </summary>
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        // Only create event handlers for datarows

        if (e.Row.RowType != DataControlRowType.DataRow)
            return;

        // only add event handler for data row controls

        if (e.Row.FindControl("Button1") != null)
        {
            // Case of using Button Control

            Button btn = (Button)e.Row.FindControl("Button1");

            btn.Click += new EventHandler(CtlButton_Click);

        }

    }
    private void CtlButton_Click(object sender, EventArgs e)
    {
        string connstr1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn1 = new SqlConnection(connstr1);
        conn1.Open();

        Button btn = (Button)sender;
        // This cast expects Button1 to sit directly in a cell, so its parent is the TableCell and
        // the cell's parent is the row.
        GridViewRow row = (GridViewRow)btn.Parent.Parent;//取父对象的父对象 

        // The row's data key value is used both as the frame address and as the lookup value in
        // the query below.
        string dizhi = GridView1.DataKeys[row.RowIndex].Value.ToString();

        MemberFrame.Attributes.Add("src",dizhi);

        // If no row matches, the frame still changes, but the text boxes keep their earlier
        // values.
        string cmdstr = "select * from fzjg_fy where dizhi=@dizhi";
        SqlCommand cmd = new SqlCommand(cmdstr, conn1);
        cmd.Parameters.AddWithValue("@dizhi", dizhi);
        SqlDataReader rd = cmd.ExecuteReader();
        if (rd.Read())
        {
            TextBox1.Text = rd.GetValue(1).ToString() + "妇幼专业委员会名单";
            TextBox2.Text = rd.GetValue(2).ToString();
            TextBox3.Text = rd.GetValue(3).ToString();
        }
        conn1.Close();
    }
}
