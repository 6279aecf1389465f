/*
 * Admin page for association news. An uploaded .mht file is saved into sy/xhxw, and a sy_xhxw row
 * is inserted whose id is that file name, with title, time and ly taken from the three text boxes.
 * Deleting a grid row removes the file named by that row's id key.
 */
using System;
using System.Configuration;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;        //引入名称空间
using MyNewCode;

public partial class mirorel_sy_xhxw_ht : System.Web.UI.Page
{

    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // A zero-length file name means no file was selected.
        if (FileUpload1.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }

        //检验文件是否符合格式
        if (FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
        {
            // Only the text after the last dot is compared, case-sensitively, so a.Mht fails; a
            // name with no dot is compared as a whole.
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }

        //文件名
        string file = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf("\\") + 1));

        //检验是否存在同名文件
        if (System.IO.File.Exists(Server.MapPath("./sy/xhxw") + "\\" + file))
        {
            // Same-named files are refused, so an upload never replaces an existing news file.
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件已存在，请重新上传！')", true);
            return;
        }
        //根据路径上传文件并保存
        FileUpload1.PostedFile.SaveAs(Server.MapPath("./sy/xhxw") + "\\" + file);//将文件保存到网站目录中
        // The values are taken unchecked from the text boxes, and time is stored as text.
        string title = TextBox1.Text;
        string time = TextBox2.Text;
        string ly = TextBox3.Text;
        string connstr = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(connstr);
        conn.Open();
        //在数据库中插入记录
        string cmdstr = "insert into sy_xhxw(id,time,title,ly) values(@id,@time,@title,@ly)";
        SqlCommand cmd = new SqlCommand(cmdstr, conn);
        cmd.Parameters.AddWithValue("@id", file);
        cmd.Parameters.AddWithValue("@time", time);
        cmd.Parameters.AddWithValue("@title", title);
        cmd.Parameters.AddWithValue("@ly", ly);
        // The connection closes whether or not the insert succeeds; the file that was already
        // saved is not removed on failure.
        try { cmd.ExecuteNonQuery(); }
        finally { conn.Close(); }
        // Reloading the page with a GET clears the form and stops a refresh from repeating the
        // upload.
        Response.Redirect("mirorel_sy_xhxw_ht.aspx");
    }

    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        if (e.CommandName == "Delete")//判断属性 
        {
            // The row comes from the naming container of the clicked link, and its index picks the
            // id key.
            GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;  //获取单击删除按钮所在行  
            string id = GridView1.DataKeys[gvr.RowIndex]["id"].ToString();             //获取所在行的文件名
            // The file is removed from disk only; deleting a file that does not exist raises no
            // error.
            System.IO.File.Delete(Server.MapPath("./sy/xhxw") + "\\" + id);
        }
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
