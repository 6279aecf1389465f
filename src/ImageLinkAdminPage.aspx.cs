/*
 * Uploads an image into the xhfc/image/ folder and records it in xhfc_tpbdtp, with the album from
 * DropDownList1 and a name from TextBox2. A grid row command deletes the file for a row. Uploads
 * are checked in order: a file must be present, its extension must be one of five image types, and
 * no file of that name may exist yet. The stored imageId is a site-relative path, so the delete
 * handler can map it straight back to disk.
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


public partial class ImageLinkAdminPage : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }



    protected void Button1_Click(object sender, EventArgs e)
    {
        //上传按钮所做的操作，即往数据库插入数据
        string album = DropDownList1.Text;
        string imageName = TextBox2.Text;
        HttpPostedFile file = Request.Files[0];
        string wailian = "xhfc/image/";

        string no = "文件已存在：";

        string yes = "文件上传成功：";
        string fileFullName = file.FileName;

        string[] splitpath;
        string fileName;//获得入参中的文件名

        // A client may send a full Windows path, so the name is split on backslash and the last
        // piece kept; "C:\pics\a.PNG" becomes "a.PNG".
        char[] parms = new char[] { Convert.ToChar("\\") };
        splitpath = fileFullName.Split(parms);
        fileName = System.IO.Path.GetFileName(splitpath[splitpath.Length - 1]);
        if (FileUpload1.HasFile == false)
        {

            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('无文件，请选择上传文件！')", true);
            return;
        }
        else if (Array.IndexOf(new string[] { "jpg", "jpeg", "gif", "bmp", "png" }, fileName.Substring(fileName.LastIndexOf(".") + 1).ToLower()) < 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }
        else if (System.IO.File.Exists(Server.MapPath(wailian) + fileName))
        {
            no = no + "[" + fileName + "]";
            Label5.Visible = true;
            Label5.Text = no;
            return;
        }

        else
        {

            string conString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection con = new SqlConnection(conString);
            con.Open();
            // The file is written to disk before the row is inserted.
            file.SaveAs(Server.MapPath(wailian) + fileName);

            yes = yes + "[" + fileName + "]";
            Label5.Visible = true;
            Label5.Text = yes;

            string strSQL = "insert into xhfc_tpbdtp(imageId,title,imagename) values(@imageId,@title,@imagename)";
            SqlCommand sqlcom = new SqlCommand(strSQL, con);
            // imageId holds the relative path, such as "xhfc/image/a.png", which
            // GridView1_RowCommand later joins to the site root to delete it.
            sqlcom.Parameters.AddWithValue("@imageId", wailian + fileName);
            sqlcom.Parameters.AddWithValue("@title", album);
            sqlcom.Parameters.AddWithValue("@imagename", imageName);
            sqlcom.ExecuteNonQuery();
            con.Close();
            // A refresh header with zero delay makes the browser reload the page at once, so the
            // grid shows the new row.
            Response.AddHeader("refresh", "0");
        }
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The clicked LinkButton's naming container is its row, which gives the index into
        // DataKeys. No CommandName is checked, so every command from a row LinkButton deletes that
        // row's file.
        GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string imageId = GridView1.DataKeys[row.RowIndex]["ImageId"].ToString();
        System.IO.File.Delete(Server.MapPath("./") + "\\" + imageId);
    }
}
