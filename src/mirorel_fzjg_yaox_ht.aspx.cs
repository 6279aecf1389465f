/*
 * Admin page for fzjg_yaox records, each pairing an .mht document saved under fzjg/yaox/ with a
 * session label, a date and a place. Button1_Click uploads a new document from FileUpload2 and
 * inserts its record, refusing names already on disk. GridView1_RowDeleting removes a record and
 * its file by session label. Button3_Click overwrites an existing document from FileUpload1 and
 * records its address in fzjg_wd under the name yaox_gzzz.
 */
using System;
using System.Data;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;
using System.IO;
public partial class mirorel_fzjg_yaox_ht : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // The year list, 2009 through 2100, is built on every request but bound only on the first,
        // where the current year is preselected. A year outside that range would make the
        // SelectedValue assignment throw.
        ArrayList arraylist_year = new ArrayList();
        DateTime dt = DateTime.Now;
        for (int i = 2009; i <= 2100; i++)
        {
            arraylist_year.Add(i);
        }
        if (!IsPostBack)
        {
            DropDownList1.DataSource = arraylist_year;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt.Year.ToString();
        }


    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        if (FileUpload2.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }
        else
        {
            // The extension is the text after the last dot, compared case-sensitively: report.mht
            // passes, while report.MHT fails, as does a name with no dot, where the whole name is
            // compared.
            if (FileUpload2.PostedFile.FileName.Substring(FileUpload2.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
            {
                ClientScript.RegisterStartupScript(GetType(), "提示", "alert('文件格式不正确！')", true);
                return;
            }
            string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection thisConnection = new SqlConnection(connectionString);
            thisConnection.Open();   //打开          

            // Files are indexed by their order in the posted form: this handler takes the second
            // file input, and Button3_Click takes the first.
            HttpPostedFile postedFile = Request.Files[1];
            string sourceStr = postedFile.FileName;
            // The posted name may carry a client path. Splitting on backslashes, keeping the last
            // part and then calling Path.GetFileName leaves only the name, so C:\docs\a.mht
            // becomes a.mht.
            string[] arr = sourceStr.Split(Convert.ToChar("\\"));
            string FileName = Path.GetFileName(arr[arr.Length - 1]);
            // An existing name is refused, so this upload never overwrites a file; replacing a
            // file is left to Button3_Click.
            if (File.Exists(Server.MapPath("fzjg/yaox/") + FileName))
            {
                ClientScript.RegisterStartupScript(GetType(), "提示", "alert('文件已存在！')", true);
                thisConnection.Close();
                return;
            }
            postedFile.SaveAs(Server.MapPath("fzjg/yaox/") + FileName);
            // The address is stored as a relative path, the same form RowDeleting later passes to
            // MapPath.
            string dizhi = "fzjg/yaox/" + FileName;

            string add = "insert into fzjg_yaox(jieshu,time,didian,dizhi) values(@jieshu,@time,@didian,@dizhi)";
            SqlCommand cmd1 = new SqlCommand(add, thisConnection);
            // Labels are built as text: a TextBox2 value of 5 gives 第5届, and year 2012, month 3,
            // day 8 give 2012年3月8日.
            cmd1.Parameters.AddWithValue("@jieshu", "第" + TextBox2.Text + "届");
            cmd1.Parameters.AddWithValue("@time", DropDownList1.Text + "年" + DropDownList2.Text + "月" + DropDownList3.Text + "日");
            cmd1.Parameters.AddWithValue("@didian", TextBox4.Text);
            cmd1.Parameters.AddWithValue("@dizhi", dizhi);
            cmd1.ExecuteNonQuery();
            thisConnection.Close();

            // Redirecting to the same page reloads it, so the grid lists the new record and the
            // form starts fresh.
            Response.Redirect("mirorel_fzjg_yaox_ht.aspx");
        }
    }
    protected void GridView1_RowDeleting(object sender, GridViewDeleteEventArgs e)
    {
        // The first data key is the session label. Every row with that label is deleted below, but
        // only the file of the first row read is removed.
        string jieshu = GridView1.DataKeys[e.RowIndex][0].ToString();
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection = new SqlConnection(connectionString);
        thisConnection.Open();   //打开          
        string SQLCommand = "select dizhi from fzjg_yaox where jieshu=@jieshu";
        SqlCommand thisCommand = new SqlCommand(SQLCommand, thisConnection);
        thisCommand.Parameters.AddWithValue("@jieshu", jieshu);
        SqlDataReader thisReader = thisCommand.ExecuteReader();
        if (thisReader.Read())
        {

            File.Delete(Server.MapPath(thisReader.GetValue(0).ToString()));

        }
        // A separate connection is used because thisReader still holds the first one open.
        string connectionString1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection thisConnection1 = new SqlConnection(connectionString1);
        thisConnection1.Open();   //打开          
        string delete = "delete from fzjg_yaox where jieshu=@jieshu";
        SqlCommand cmd2 = new SqlCommand(delete, thisConnection1);
        cmd2.Parameters.AddWithValue("@jieshu", jieshu);
        cmd2.ExecuteNonQuery();
        thisConnection1.Close();

        thisConnection.Close();

        Response.Redirect("mirorel_fzjg_yaox_ht.aspx");

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        if (FileUpload1.PostedFile.FileName.Length == 0)
        {
            ClientScript.RegisterStartupScript(GetType(), "提示", "alert('请选择文件！')", true);
            return;
        }
        else
        {
            if (FileUpload1.PostedFile.FileName.Substring(FileUpload1.PostedFile.FileName.LastIndexOf(".") + 1) != "mht")
            {
                ClientScript.RegisterStartupScript(GetType(), "提示", "alert('文件格式不正确！')", true);
                return;
            }
            string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection thisConnection = new SqlConnection(connectionString);
            thisConnection.Open();   //打开          

            HttpPostedFile postedFile = Request.Files[0];
            string sourceStr = postedFile.FileName;
            string[] arr = sourceStr.Split(Convert.ToChar("\\"));
            string FileName = Path.GetFileName(arr[arr.Length - 1]);
            // Only a name already on disk is accepted, and that file is deleted and rewritten; a
            // new name gets an error alert and nothing is saved.
            if (File.Exists(Server.MapPath("fzjg/yaox/") + FileName))
            {
                File.Delete(Server.MapPath("fzjg/yaox/") + FileName);
                postedFile.SaveAs(Server.MapPath("fzjg/yaox/") + FileName);
                string dizhi = "fzjg/yaox/" + FileName;
                // fzjg_wd rows with this address are removed before one row named yaox_gzzz is
                // inserted, so the address is listed once. Rows under that name with other
                // addresses remain.
                string delete = "delete from fzjg_wd where dizhi=@dizhi";
                SqlCommand cmd2 = new SqlCommand(delete, thisConnection);
                cmd2.Parameters.AddWithValue("@dizhi", dizhi);
                cmd2.ExecuteNonQuery();
                thisConnection.Close();
                thisConnection.Open();   //打开             
                string str3 = "insert into fzjg_wd(name,dizhi) values('yaox_gzzz',@dizhi)";
                SqlCommand cmd3 = new SqlCommand(str3, thisConnection);
                cmd3.Parameters.AddWithValue("@dizhi", dizhi);
                cmd3.ExecuteNonQuery();
                thisConnection.Close();
                // Returns without redirecting, so the page re-renders with the success alert.
                ClientScript.RegisterStartupScript(GetType(), "提示", "alert('文件更新成功！')", true);
                return;
            }
            else
            {
                ClientScript.RegisterStartupScript(GetType(), "提示", "alert('文件命名错误！')", true);
                thisConnection.Close();
                return;
            }
            
        }
    }
}
