/*
 * Changes the stored mm value of a fixed htgl user: Button1 requires the new value twice, deletes
 * the row only if the old value matches, then inserts a row with the new value.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;

public partial class mirorel_mmgl : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Mismatched new and confirm entries fail before any database call.
        if (TextBox2.Text ==
         TextBox3.Text)
        {
            string constr = System.Configuration.ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection con = new SqlConnection(constr);
            con.Open();
            string sql = "delete from htgl where name='管理员' and mm=@old";
            SqlCommand com = new SqlCommand(sql, con);
            com.Parameters.AddWithValue("@old", TextBox1.Text);
            // Zero deleted rows means the old value did not match, so no insert follows.
            if (com.ExecuteNonQuery() == 0)
            {
                con.Close();
                ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('密码更新失败！')", true);
                return;
            }
            con.Close();


            // The same connection object is reopened, and the new row is written with the fixed
            // name and TextBox2's value.
            con.Open();
            string sql1 = "insert into htgl(name,mm) values('管理员',@mm)";
            SqlCommand com1 = new SqlCommand(sql1, con);
            com1.Parameters.AddWithValue("@mm", TextBox2.Text);
            com1.ExecuteNonQuery();
            con.Close();
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('密码更新成功！')", true);
        }
        else
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('密码更新失败！')", true);
        }
    }
}
