/*
 * Replaces an existing .mht in xhjj/ with the upload and re-registers its path in xhjj_wd under
 * the name 'xhjj'. A file name not already on disk is rejected with an alert. Both checks read
 * FileUpload1 while the saved file is Request.Files[0].
 */
using System;
using System.Configuration;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;

public partial class mirorel_xhjj_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The extension test compares the text after the last dot case-sensitively with "mht".
        if (FileUpload1.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }
        else if (FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }


        String strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(strConn);
        conn.Open();

        HttpPostedFile postedFile = Request.Files[0];
        string strFilename = postedFile.FileName;

        string[] strArray = strFilename.Split(System.Convert.ToChar("\\"));
        string fullfilename = System.IO.Path.GetFileName(strArray[strArray.Length - 1]);

        // Replacing needs the name to exist already; the old file is deleted and the upload saved
        // in its place.
        if (System.IO.File.Exists(Server.MapPath("xhjj/") + fullfilename))
        {
            System.IO.File.Delete(Server.MapPath("xhjj/") + fullfilename);
            postedFile.SaveAs(Server.MapPath("xhjj/") + fullfilename);

            string dizhi = "xhjj/" + fullfilename;

            // Removing rows with the same dizhi first keeps exactly one xhjj_wd row for this path
            // after the insert.
            String commandString = "delete from xhjj_wd where dizhi=@dizhi";

            SqlCommand cmd = new SqlCommand(commandString, conn);
            cmd.Parameters.AddWithValue("@dizhi", dizhi);

            cmd.ExecuteNonQuery();

            conn.Close();

            conn.Open();


            String stateString = "insert into xhjj_wd(name,dizhi) values('xhjj',@dizhi)";
            SqlCommand scom = new SqlCommand(stateString, conn);
            scom.Parameters.AddWithValue("@dizhi", dizhi);
            scom.ExecuteNonQuery();

            conn.Close();

            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件更新成功！')", true);
            return;

        }
        else
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件命名错误！')", true);
            conn.Close();
            return;
        }
    }
}
