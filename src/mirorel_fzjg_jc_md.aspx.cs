/*
 * Shows one fzjg_jc record: element my gets its src and three text boxes get its fields. The first
 * request shows the row with the largest seed. Later, a grid row's Button1, wired in RowCreated to
 * CtlButton_Click, shows the row whose dizhi equals that grid row's data key.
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



public partial class mirorel_fzjg_jc_md : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        if (!IsPostBack)
        {
            string constr = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection con = new SqlConnection(constr);
            con.Open();

            string sql1 = "select max(seed) from fzjg_jc";
            SqlCommand com1 = new SqlCommand(sql1, con);
            SqlDataReader dr1 = com1.ExecuteReader();
            if (dr1.Read())
            {
                // Max over an empty table yields NULL, so Read still succeeds, seed becomes an
                // empty string, and the second query finds no row.
                String seed = dr1.GetValue(0).ToString();

                // A second connection is used because dr1 still holds con open; without MARS a
                // SqlConnection allows only one open reader.
                string constr5 = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                SqlConnection con5 = new SqlConnection(constr5);
                con5.Open();

                string sql5 = "select * from fzjg_jc where seed=@seed";
                SqlCommand com5 = new SqlCommand(sql5, con5);
                com5.Parameters.AddWithValue("@seed", seed);
                SqlDataReader dr5 = com5.ExecuteReader();
                if (dr5.Read())
                {
                    // Columns are read by ordinal: 4 becomes the src, 1 is prefixed to the fixed
                    // heading text, and 2 and 3 fill the other boxes.
                    my.Attributes.Add("src", dr5.GetValue(4).ToString());
                    TextBox1.Text = dr5.GetValue(1).ToString()+"检测专业委员会名单";

                    TextBox2.Text = dr5.GetValue(2).ToString();

                    TextBox3.Text = dr5.GetValue(3).ToString();
                }

                con5.Close(); 
            }
            
            con.Close();
        }
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
    protected void GridView1_RowCreated(object sender, GridViewRowEventArgs e)
    {
        //判断该行是否是数据行
        if (e.Row.RowType != DataControlRowType.DataRow)
            return;
        // Attaching on every row creation, postbacks included, means the handler is present when
        // the click event is raised.
        if (e.Row.FindControl("Button1") != null)
        {
            //获取button
            Button ctl = (Button)e.Row.FindControl("Button1");
            //为Button的Click注册事件，待点击时执行
            ctl.Click+=new EventHandler(CtlButton_Click);
        }
    }
    private void CtlButton_Click(object sender, EventArgs e)
    {
        string constr = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        con.Open();
        //得到发出命令的button
        Button btn = sender as Button;
        // The button sits in a cell whose parent is the row, so two Parent steps reach the
        // GridViewRow used to index DataKeys.
        GridViewRow row = btn.Parent.Parent as GridViewRow;
        string dizhi = GridView1.DataKeys[row.RowIndex].Value.ToString();
        //显示图片
        my.Attributes.Add("src", dizhi);


        string sql1 = "select * from fzjg_jc where dizhi=@dizhi";
        SqlCommand com1 = new SqlCommand(sql1, con);
        com1.Parameters.AddWithValue("@dizhi", dizhi);
        SqlDataReader dr1 = com1.ExecuteReader();
        if (dr1.Read())
        {
            TextBox1.Text = dr1.GetValue(1).ToString()+"检测专业委员会名单";

            TextBox2.Text = dr1.GetValue(2).ToString();

            TextBox3.Text = dr1.GetValue(3).ToString();
        }

        con.Close();
    }
}
