/*
 * Uploads an image into xhfc/image/ and records its relative path in xhfc_ryjltp.Image. A row
 * command deletes the image file named in the row's Image key.
 */
using System;
using System.Configuration;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_xhfc_ryjltp_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        string strMesExist = "文件已存在：";
        string strMesSuccess = "文件上传成功：";

        String strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(strConn);
        conn.Open();

        HttpPostedFile postedFile = Request.Files[0];
        string strFilename = postedFile.FileName;

        string[] strArray = strFilename.Split(System.Convert.ToChar("\\"));
        string fullfilename = System.IO.Path.GetFileName(strArray[strArray.Length - 1]);

        // The extension is lowercased and must be jpg, jpeg, gif, bmp or png, so "photo.JPG"
        // passes as "jpg".
        if (!FileUpload1.HasFile)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('无文件，请选择上传文件！')", true);
            conn.Close();
            return;
        }
        else if (Array.IndexOf(new string[] { "jpg", "jpeg", "gif", "bmp", "png" }, fullfilename.Substring(fullfilename.LastIndexOf(".") + 1).ToLower()) < 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            conn.Close();
            return;
        }
        else
        {

            // An existing name is reported in Label5 and nothing is saved or inserted.
            if (System.IO.File.Exists(Server.MapPath("xhfc/image/") + fullfilename))
            {
                strMesExist = strMesExist + "[" + fullfilename + "]";
                Label5.Visible = true;
                Label5.Text = strMesExist;
                conn.Close();
                return;
            }
            else
            {
                postedFile.SaveAs(Server.MapPath("xhfc/image/") + fullfilename);
                strMesSuccess = strMesSuccess + "[" + fullfilename + "]";
                Label5.Visible = true;
                Label5.Text = strMesSuccess;

                String stateString = "insert into xhfc_ryjltp(Image) values(@image)";

                SqlCommand scom = new SqlCommand(stateString, conn);
                scom.Parameters.AddWithValue("@image", "xhfc/image/" + fullfilename);
                scom.ExecuteNonQuery();

                conn.Close();
                // A refresh header of 0 makes the browser reload the page at once, so the new
                // image is listed.
                Response.AddHeader("refresh", "0");
            }





        }
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Runs for any command; the command source must be a LinkButton inside a grid row.
        GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;

        String url = GridView1.DataKeys[gvr.RowIndex]["Image"].ToString();

        // Only the file is removed; this handler runs no SQL.
        System.IO.File.Delete(Server.MapPath("./") + "\\" + url);
    }
}
