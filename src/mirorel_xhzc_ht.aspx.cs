/*
 * Admin page for .mht files in xhzc/. Page_Load fills the year drop-down on the first request.
 * Button3 replaces an existing file and records it in xhzc_wd as 'xhzc' with a date text, which is
 * the row mirorel_xhzc reads. Button1 replaces a file and records it as 'lssz' without a date.
 * They take Request.Files[0] and Request.Files[1] respectively.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data.SqlClient;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_xhzc_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        ArrayList list = new ArrayList();

        DateTime dt = DateTime.Now;

        // 2009 through 2100 inclusive gives 92 years; the current year must fall in this range for
        // SelectedValue to find an item.
        for (int i = 2009; i <= 2100; i++)
        {
            list.Add(i);
        }


        if (!IsPostBack)
        {
            DropDownList1.DataSource = list;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt.Year.ToString();
        }
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // The extension test takes the text after the last dot and compares it case-sensitively
        // with "mht", so "x.MHT" is rejected.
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

        // Only the last backslash-separated piece is kept, so a full client path becomes just the
        // file name.
        string[] strArray = strFilename.Split(System.Convert.ToChar("\\"));
        string fullfilename = System.IO.Path.GetFileName(strArray[strArray.Length - 1]);

        // The name must already exist in xhzc/; otherwise an alert is shown and nothing is saved.
        if (System.IO.File.Exists(Server.MapPath("xhzc/") + fullfilename))
        {
            System.IO.File.Delete(Server.MapPath("xhzc/") + fullfilename);
            postedFile.SaveAs(Server.MapPath("xhzc/") + fullfilename);

            string dizhi = "xhzc/" + fullfilename;

            // Deleting rows with the same dizhi before inserting keeps one xhzc_wd row per path.
            String commandString = "delete from xhzc_wd where dizhi=@dizhi";

            SqlCommand cmd = new SqlCommand(commandString, conn);
            cmd.Parameters.AddWithValue("@dizhi", dizhi);

            cmd.ExecuteNonQuery();

            conn.Close();

            conn.Open();


            String stateString = "insert into xhzc_wd(name,time,dizhi) values('xhzc',@time,@dizhi)";
            SqlCommand scom = new SqlCommand(stateString, conn);
            // The time is text made of the three drop-down values joined with 年, 月 and 日.
            scom.Parameters.AddWithValue("@time", DropDownList1.Text + "年" + DropDownList2.Text + "月" + DropDownList3.Text + "日");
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

    /// <summary>
    /// Same replace-and-register flow as Button3_Click, but it checks FileUpload2, saves
    /// Request.Files[1] and records the name 'lssz' with no time.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        if (FileUpload2.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }
        else if (FileUpload2.PostedFile.FileName.Substring(FileUpload2.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }


        String strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(strConn);
        conn.Open();

        HttpPostedFile postedFile = Request.Files[1];
        string strFilename = postedFile.FileName;

        string[] strArray = strFilename.Split(System.Convert.ToChar("\\"));
        string fullfilename = System.IO.Path.GetFileName(strArray[strArray.Length - 1]);

        if (System.IO.File.Exists(Server.MapPath("xhzc/") + fullfilename))
        {
            System.IO.File.Delete(Server.MapPath("xhzc/") + fullfilename);
            postedFile.SaveAs(Server.MapPath("xhzc/") + fullfilename);

            string dizhi = "xhzc/" + fullfilename;

            String commandString = "delete from xhzc_wd where dizhi=@dizhi";

            SqlCommand cmd = new SqlCommand(commandString, conn);
            cmd.Parameters.AddWithValue("@dizhi", dizhi);

            cmd.ExecuteNonQuery();

            conn.Close();

            conn.Open();


            // This insert omits time, so the 'lssz' row leaves that column to the table's default.
            String stateString = "insert into xhzc_wd(name,dizhi) values('lssz',@dizhi)";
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
