/*
 * Uploads an image into sy/xhfc/image/ and inserts its relative path as ImageId into sy_xhfc, with
 * the DropDownList1 selection as ImageName. A grid row command deletes the file an ImageId points
 * to. An upload is refused with a browser alert if its extension is not one of five image types or
 * its name already exists. On success the page redirects to itself.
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
public partial class mirorel_sy_xhfc_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string impath = "sy/xhfc/image/";
        // The first file in the request is used, whichever control posted it.
        HttpPostedFile file = Request.Files[0];
        char[] parms = new char[] { Convert.ToChar("\\") };
        
        string fileFullName=file.FileName;
        string[] splitpath;
        // Splitting on backslash keeps the last segment, so a full client path such as
        // "D:\img\b.gif" becomes "b.gif".
        splitpath = fileFullName.Split(parms);
        string fileName = System.IO.Path.GetFileName(splitpath[splitpath.Length - 1]);
        // The extension after the last dot is lowercased before matching, so "B.GIF" is accepted.
        if (Array.IndexOf(new string[] { "jpg", "jpeg", "gif", "bmp", "png" }, fileName.Substring(fileName.LastIndexOf(".") + 1).ToLower()) < 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }
        if (System.IO.File.Exists(Server.MapPath(impath) + fileName))
        {

        
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件已存在，请重新上传！')", true);
            return;
        }
        file.SaveAs(Server.MapPath(impath) + fileName);

        string conString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(conString);
        con.Open();
        // For example, "sy/xhfc/image/b.gif" is relative to the site root, which
        // GridView1_RowCommand1 maps back through Server.MapPath("./").
        string path = impath+fileName;
        string strSQL = "insert into sy_xhfc(ImageName,ImageId) values(@ImageName,@ImageId)";
        SqlCommand sqlcom = new SqlCommand(strSQL, con);
        sqlcom.Parameters.AddWithValue("@ImageName", DropDownList1.Text);
        sqlcom.Parameters.AddWithValue("@ImageId", path);
        try { sqlcom.ExecuteNonQuery(); }
        finally { con.Close(); }

        Response.Redirect("mirorel_sy_xhfc_ht.aspx");

        

    }
    protected void GridView1_RowCommand1(object sender, GridViewCommandEventArgs e)
    {
        // No CommandName is checked, so every row LinkButton command deletes that row's image
        // file.
        GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string imageId = GridView1.DataKeys[row.RowIndex]["ImageId"].ToString();
        System.IO.File.Delete(Server.MapPath("./") + "\\" + imageId);
    }
}
