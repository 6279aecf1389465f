/*
 * Uploads one .mht document into sy/kpzs and records it in sy_kpzs with title, time and ly taken
 * from three text boxes. The file name doubles as the row's id. Checks run in order: a file must
 * be chosen, its extension must be exactly "mht", and no file of that name may exist. Only then is
 * the file saved, the row inserted and the page redirected to itself. A grid Delete command
 * removes the file named by a row's id key.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient; 
public partial class mirorel_sy_kpzs_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // An empty FileName means no file was chosen.
        if (FileUpload1.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }

        // The comparison is case-sensitive, so "a.MHT" is rejected. It runs on the raw client
        // name, which works because only the text after the last dot is compared.
        if (FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }

        // Stripping everything up to the last backslash turns "C:\x\n.mht" into "n.mht".
        string filename = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf("\\")+1));
        if (System.IO.File.Exists(Server.MapPath("./sy/kpzs") + "\\" + filename))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件已存在，请重新上传！')", true);
            return;
        }
        FileUpload1.PostedFile.SaveAs(Server.MapPath("./sy/kpzs") + "\\" + filename);

        string title = TextBox1.Text;
        // time and ly are passed to the insert as raw text-box strings, with no parsing here.
        string time=TextBox2.Text;
        string dd = TextBox3.Text;

        string conString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(conString);
        con.Open();
       
        string strSQL = "insert into sy_kpzs(id,time,title,ly) values(@id,@time,@title,@ly)";
        SqlCommand sqlcom = new SqlCommand(strSQL, con);
        sqlcom.Parameters.AddWithValue("@id", filename);
        sqlcom.Parameters.AddWithValue("@time", time);
        sqlcom.Parameters.AddWithValue("@title", title);
        sqlcom.Parameters.AddWithValue("@ly", dd);
        // The finally block closes the connection whether or not the insert succeeds.
        try { sqlcom.ExecuteNonQuery(); }
        finally { con.Close(); }
        Response.Redirect("mirorel_sy_kpzs_ht.aspx");
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the Delete command acts. It removes the file whose name is stored as the row's id
        // key.
        if (e.CommandName == "Delete")
        {
            GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
            string filename = GridView1.DataKeys[row.RowIndex]["id"].ToString();
            System.IO.File.Delete(Server.MapPath("./sy/kpzs") + "\\" + filename);
        }
    }
}
