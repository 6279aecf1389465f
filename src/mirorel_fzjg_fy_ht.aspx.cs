/*
 * Admin page for .mht documents kept in the fzjg/fy/ folder. On the first request Page_Load fills
 * the year drop-down. Button1 adds a new file together with a fzjg_fy row and refuses to overwrite
 * an existing name. Button3 and Button2 only replace a file that already exists, then re-register
 * its path in fzjg_wd under the names 'fy_gzzz' and 'fy_zjjs'. RowDeleting removes the file named
 * in a fzjg_fy row and then the row. The checks read the FileUpload control, but the saved file
 * comes from Request.Files at a fixed index (2, 0, 1), so the form's file inputs must appear in
 * that order.
 */
using System;
using System.Collections;
using System.Configuration;
using System.Data;
using System.Linq;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
using System.IO;

public partial class mirorel_fzjg_fy_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The list is rebuilt on every request but bound only on the first; 2009 through 2100
        // inclusive gives 92 entries.
        ArrayList list = new ArrayList();

        DateTime dt = DateTime.Now;

        for (int i = 2009; i <= 2100; i++)
        {
            list.Add(i);
        }


        if (!IsPostBack)
        {
            DropDownList1.DataSource = list;
            DropDownList1.DataBind();
            // The current year must lie in 2009–2100, otherwise no matching item exists to select.
            DropDownList1.SelectedValue = dt.Year.ToString();
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        // An empty FileName means no file was chosen. The extension test takes the text after the
        // last dot and compares it case-sensitively with "mht": "report.mht" gives LastIndexOf 6,
        // Substring(7) "mht" and passes, while "report.MHT" is rejected.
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

        HttpPostedFile postedFile = Request.Files[2];
        string strFilename = postedFile.FileName;

        // Splitting on backslash and keeping the last piece cuts a full client path such as
        // C:\docs\a.mht down to a.mht before GetFileName.
        string[] strArray = strFilename.Split(System.Convert.ToChar("\\"));
        string fullfilename = System.IO.Path.GetFileName(strArray[strArray.Length - 1]);

        // This handler never overwrites; a name already on disk stops the upload before anything
        // is saved or inserted.
        if (System.IO.File.Exists(Server.MapPath("fzjg/fy/") + fullfilename))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件已存在！')", true);
            conn.Close();
            return;

        }
        else
        {
            postedFile.SaveAs(Server.MapPath("fzjg/fy/") + fullfilename);

            // The relative path is what RowDeleting later maps back with Server.MapPath to find
            // the file.
            string dizhi = "fzjg/fy/" + fullfilename;

            String stateString = "insert into fzjg_fy(jieshu,time,didian,dizhi) values(@jieshu,@time,@didian,@dizhi)";
            SqlCommand scom = new SqlCommand(stateString, conn);
            // jieshu is stored as 第, TextBox2's text, 届; RowDeleting matches rows against this
            // stored form.
            scom.Parameters.AddWithValue("@jieshu", "第" + TextBox2.Text + "届");
            // The date is stored as text: the three drop-down values joined with 年, 月 and 日.
            scom.Parameters.AddWithValue("@time", DropDownList1.Text + "年" + DropDownList2.Text + "月" + DropDownList3.Text + "日");
            scom.Parameters.AddWithValue("@didian", TextBox4.Text);
            scom.Parameters.AddWithValue("@dizhi", dizhi);
            scom.ExecuteNonQuery();

            conn.Close();


            // Redirecting reloads the page, so the grid shows the new row.
            Response.Redirect("mirorel_fzjg_fy_ht.aspx");

        }
    }
    /// <summary>
    /// The grid's first data key is jieshu. Every fzjg_fy row with that value is deleted, while
    /// only the file of the first row read is removed from disk.
    /// </summary>
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        string jieshu = GridView1.DataKeys[e.RowIndex][0].ToString();

        String strConn = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(strConn);
        conn.Open();

        string commandString = "select dizhi from fzjg_fy where jieshu=@jieshu";
        SqlCommand cmd = new SqlCommand(commandString, conn);
        cmd.Parameters.AddWithValue("@jieshu", jieshu);

        SqlDataReader dr = cmd.ExecuteReader();
        if (dr.Read())
        {
            System.IO.File.Delete(Server.MapPath(dr.GetValue(0).ToString()));

        }

        // The delete uses a second connection because conn still has dr open.
        string strConn1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn1 = new SqlConnection(strConn1);
        conn1.Open();

        string commandString1 = "delete from fzjg_fy where jieshu=@jieshu";
        SqlCommand cmd1 = new SqlCommand(commandString1, conn1);
        cmd1.Parameters.AddWithValue("@jieshu", jieshu);
        cmd1.ExecuteNonQuery();
        conn1.Close();

        conn.Close();
        Response.Redirect("mirorel_fzjg_fy_ht.aspx");

        conn.Close();
    }
    /// <summary>
    /// Replaces a file that already exists in fzjg/fy/ and keeps one fzjg_wd row per path; an
    /// unknown name is rejected with an alert.
    /// </summary>
    protected void Button3_Click(object sender, EventArgs e)
    {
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

        if (System.IO.File.Exists(Server.MapPath("fzjg/fy/") + fullfilename))
        {
            System.IO.File.Delete(Server.MapPath("fzjg/fy/") + fullfilename);
            postedFile.SaveAs(Server.MapPath("fzjg/fy/") + fullfilename);

            string dizhi = "fzjg/fy/" + fullfilename;

            // Deleting any row with the same dizhi before inserting keeps a repeated upload from
            // adding duplicate rows.
            String commandString = "delete from fzjg_wd where dizhi=@dizhi";

            SqlCommand cmd = new SqlCommand(commandString, conn);
            cmd.Parameters.AddWithValue("@dizhi", dizhi);

            cmd.ExecuteNonQuery();

            conn.Close();

            conn.Open();


            String stateString = "insert into fzjg_wd(name,dizhi) values('fy_gzzz',@dizhi)";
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
    /// <summary>
    /// Same replace-and-register flow as Button3_Click, but it reads Request.Files[1] and records
    /// the name 'fy_zjjs'.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        if (FileUpload3.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }
        else if (FileUpload3.PostedFile.FileName.Substring(FileUpload3.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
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

        if (System.IO.File.Exists(Server.MapPath("fzjg/fy/") + fullfilename))
        {
            System.IO.File.Delete(Server.MapPath("fzjg/fy/") + fullfilename);
            postedFile.SaveAs(Server.MapPath("fzjg/fy/") + fullfilename);

            string dizhi = "fzjg/fy/" + fullfilename;

            String commandString = "delete from fzjg_wd where dizhi=@dizhi";

            SqlCommand cmd = new SqlCommand(commandString, conn);
            cmd.Parameters.AddWithValue("@dizhi", dizhi);

            cmd.ExecuteNonQuery();

            conn.Close();

            conn.Open();


            String stateString = "insert into fzjg_wd(name,dizhi) values('fy_zjjs',@dizhi)";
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
