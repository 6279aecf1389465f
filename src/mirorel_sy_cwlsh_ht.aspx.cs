/*
 * Uploads a pair of files, an image into sy/cwlsh/image/ and an .mht document into sy/cwlsh/id/,
 * and records both as one row in sy_cwlsh. A grid row command deletes both files of a row. Both
 * names are checked for type and for clashes before either file is saved, so a rejected pair
 * writes nothing. After the insert the page redirects to itself.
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
public partial class mirorel_sy_cwlsh_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // Keeping only the text after the last backslash strips a client-side path;
        // "C:\docs\p.jpg" gives "p.jpg". The same is done for the document on the next line.
        string filename = System.IO.Path.GetFileName(FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf("\\") + 1));
        string id = System.IO.Path.GetFileName(FileUpload2.PostedFile.FileName.Substring(FileUpload2.PostedFile.FileName.LastIndexOf("\\") + 1));
        // The image extension is lowercased but the document extension is not, so "x.JPG" passes
        // while "x.MHT" is rejected.
        if (Array.IndexOf(new string[] { "jpg", "jpeg", "gif", "bmp", "png" }, filename.Substring(filename.LastIndexOf(".") + 1).ToLower()) < 0 || id.Substring(id.LastIndexOf(".") + 1) != "mht")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }
        // If either name already exists on disk, the whole pair is rejected.
        if (System.IO.File.Exists(Server.MapPath("sy/cwlsh/image/")+filename) ||System.IO.File.Exists(Server.MapPath("sy/cwlsh/id/") + id))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件已存在， 请重新上传文件！')", true);
            return;
        }
        FileUpload1.PostedFile.SaveAs(Server.MapPath("sy/cwlsh/image/")+filename);
        FileUpload2.PostedFile.SaveAs(Server.MapPath("sy/cwlsh/id/")+id);

        string conString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(conString);
        con.Open();
        string imagepath = "sy/cwlsh/image/" + filename;
        string strSQL = "insert into sy_cwlsh(image,id) values(@image,@id)";
        SqlCommand sqlcom = new SqlCommand(strSQL, con);
        // image stores the relative path, but id stores only the bare file name. The delete
        // handler relies on this and adds the id folder itself.
        sqlcom.Parameters.AddWithValue("@image", imagepath);
        sqlcom.Parameters.AddWithValue("@id", id);
        // The finally block closes the connection even if the insert throws. By then both files
        // have already been saved.
        try { sqlcom.ExecuteNonQuery(); }
        finally { con.Close(); }

        Response.Redirect("mirorel_sy_cwlsh_ht.aspx");
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string image = GridView1.DataKeys[row.RowIndex]["image"].ToString();
        string id = GridView1.DataKeys[row.RowIndex]["id"].ToString();
        // id is joined under sy/cwlsh/id and image under the site root, matching how Button1_Click
        // stored them. No CommandName is checked.
        System.IO.File.Delete(Server.MapPath("./sy/cwlsh/id") + "\\" + id);
        System.IO.File.Delete(Server.MapPath("./") + "\\" + image);
    }
}
