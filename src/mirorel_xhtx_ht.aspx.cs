/*
 * Back-office page for publishing one month's issue. Dropdowns give the year, month and issue
 * number, and every load reads that month's cover and name from xhtx_qkh under a "year-month" key.
 * Button4 saves a cover image and inserts the issue row. It then saves up to ten .mht articles
 * into the xhtx folder and adds one xhtx_qkml row per article, with its slot index as no. Those
 * rows are what the viewer page walks through by time and no. Changing the month enables Button4
 * only when that month has no cover yet.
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

public partial class mirorel_xhtx_ht : System.Web.UI.Page
{
    /// <summary>
    /// These fields live for one request only. They are refilled from the dropdowns in Page_Load
    /// and in the handlers.
    /// </summary>
    private string year = "";
    private string month = "";
    private string number = "";
    private string timeKey = "";
    private string coverImage = "";
    private string issueName = "";
    private string issueTitle = "";
    protected void Page_Load(object sender, EventArgs e)
    {

        ArrayList al = new ArrayList();
        DateTime now = DateTime.Now;

        // The year list is rebuilt on every request but bound only on the first one. After that,
        // view state keeps the items and the selection.
        for (int i = 2009; i <= 2100; i++)
        {
            al.Add(i);
        }
        if (!IsPostBack)
        {
            this.DropDownList1.DataSource = al;

            this.DropDownList1.DataBind();
            // The current year is preselected, which works only while it lies in the 2009–2100
            // range built above.
            this.DropDownList1.SelectedValue = now.Year.ToString();
        }
        ArrayList al1 = new ArrayList();
        // Issue numbers run from 1 to 400 and are bound once, like the years.
        for (int i = 1; i <= 400; i++)
        {
            al1.Add(i);
        }
        if (!IsPostBack)
        {
            this.DropDownList3.DataSource = al1;
            this.DropDownList3.DataBind();
        }
        year = DropDownList1.SelectedItem.Text;
        month = DropDownList2.SelectedItem.Text;
        number = DropDownList3.SelectedItem.Text;
        // Builds the key from the item texts. For example, 2010 with a month item reading 5 gives
        // "2010-5", the same form Button4 stores.
        timeKey = year + "-" + month;
        issueName = "样例期刊(第" + number + "期)";
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        using (SqlConnection myConnection = new SqlConnection(connectionString))
        {
            myConnection.Open();
            using (SqlCommand myCommand = myConnection.CreateCommand())
            {
                myCommand.CommandText = "select * from [xhtx_qkh] where time=@time";
                myCommand.Parameters.AddWithValue("@time", timeKey);
                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    // Only the first row for the month is read. When none exists, coverImage and
                    // issueTitle stay empty.
                    if (myReader.Read())
                    {
                        coverImage = myReader.GetString(myReader.GetOrdinal("fmimage"));
                        issueTitle = myReader.GetString(myReader.GetOrdinal("name"));
                    }
                }
            }
        }
    }
    protected void TextBox1_TextChanged(object sender, EventArgs e)
    {

    }
    protected void Button1_Click(object sender, EventArgs e)
    {

    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel_xhtx_htxg.aspx");
    }
    protected void Button4_Click(object sender, EventArgs e)
    {
       
        year = DropDownList1.SelectedItem.Text;
        month = DropDownList2.SelectedItem.Text;
        number = DropDownList3.SelectedItem.Text;
       
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection myConnection = new SqlConnection(connectionString);
        myConnection.Open();
        // Some browsers send a full client path. Cutting at the last backslash and then calling
        // GetFileName leaves the bare name, so "C:\pics\cover.jpg" becomes "cover.jpg".
        string path = this.File1.PostedFile.FileName;
        string filename = System.IO.Path.GetFileName(path.Substring(path.LastIndexOf("\\") + 1));
        
        // The extension is the text after the last dot and is compared case-sensitively, so "JPG"
        // is not accepted. A name with no dot yields the whole name.
        string ex = filename.Substring(filename.LastIndexOf(".") + 1);
      
        if (ex == "jpg" || ex == "bmp" || ex == "gif")
        {
            this.File1.PostedFile.SaveAs(Server.MapPath("xhtx") + "\\" + filename);
           
            string strSql = "insert into xhtx_qkh(time,fmimage,name) values(@time,@fmimage,@name)";
           
            SqlCommand myCommand = new SqlCommand(strSql, myConnection);
            // The time is written in the same year-month form that Page_Load and the month handler
            // look up.
            myCommand.Parameters.AddWithValue("@time", year + "-" + month);
            myCommand.Parameters.AddWithValue("@fmimage", "xhtx/" + filename);
            myCommand.Parameters.AddWithValue("@name", "样例期刊(第" + number + "期)");

            myCommand.ExecuteNonQuery();
        }
        // Slot i pairs with text[i], so TextBox6 is the title for slot 0 and TextBox15 for slot 9.
        // The article loop runs whether or not a cover was accepted.
        TextBox[] text = { TextBox6, TextBox7, TextBox8, TextBox9, TextBox10,TextBox11,TextBox12,TextBox13,TextBox14,TextBox15 };
        year = DropDownList1.SelectedItem.Text;
        month = DropDownList2.SelectedItem.Text;
        string erro = "文件已存在：";
        string success = "文件上传成功：";

        for (int i = 0; i < 10; i++)
        {
            // Request.Files[0] is skipped, and slots 1 to 10 are read. The form must therefore
            // post at least eleven file inputs.
            HttpPostedFile Upload = Request.Files[i + 1];
            string[] array = Upload.FileName.Split(Convert.ToChar("\\"));
            string filen = System.IO.Path.GetFileName(array[array.Length - 1]);
            
           
            // A file whose name already exists in xhtx is listed in erro and not saved. An empty
            // input has an empty name, which points at the folder itself, so File.Exists is false
            // and it falls through.
            if (System.IO.File.Exists(Server.MapPath("") + "\\xhtx\\" + filen))
            {
                erro = erro + "[" + filen + "]";
            }
            else if (Upload.ContentLength != 0 && filen.Substring(filen.LastIndexOf(".") + 1) != "mht")
            {
                // A non-empty file whose extension is not exactly "mht" raises an alert and is
                // skipped.
                ClientScript.RegisterStartupScript(GetType(), "格式", "alert('文件格式不正确！')", true);
            }
            else
            {

                // Empty slots reach here with ContentLength 0 and are silently ignored.
                if (Upload.ContentLength != 0)
                {
                    Upload.SaveAs(Server.MapPath("") + "\\xhtx\\" + filen);
                    success = success + "[" + filen + "]";
                   

                    string strSql = "insert into xhtx_qkml(time,no,nrdizhi,title) values(@time,@no,@nrdizhi,@title)";
                    
                    SqlCommand myCommand = new SqlCommand(strSql, myConnection);
                    myCommand.Parameters.AddWithValue("@time", year + "-" + month);
                    // no is the slot index, 0 to 9. The viewer's next button adds one to no, so
                    // articles should fill consecutive slots. A gap stops the sequence at that
                    // point.
                    myCommand.Parameters.AddWithValue("@no", i.ToString());
                    myCommand.Parameters.AddWithValue("@nrdizhi", "xhtx/" + filen);
                    myCommand.Parameters.AddWithValue("@title", text[i].Text);
                    myCommand.ExecuteNonQuery();
                    // Each title box is cleared once its row is inserted.
                    text[i].Text = "";
                    // Every success registers the same key, and a duplicate registration under one
                    // type and key is ignored, so only one alert is shown.
                    ClientScript.RegisterStartupScript(GetType(), "提示", "alert('上传成功！')", true);

                }
            }
         
        }
        myConnection.Close();
    }
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        // Runs after Page_Load, which has already read the cover for this key. This lookup repeats
        // it.
        year = DropDownList1.SelectedItem.Text;
        month = DropDownList2.SelectedItem.Text;



        timeKey = year + "-" + month;
        string connectionString = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        using (SqlConnection myConnection = new SqlConnection(connectionString))
        {
            myConnection.Open();
            using (SqlCommand myCommand = myConnection.CreateCommand())
            {
                myCommand.CommandText = "select * from [xhtx_qkh] where time=@time";
                myCommand.Parameters.AddWithValue("@time", timeKey);
                using (SqlDataReader myReader = myCommand.ExecuteReader())
                {
                    // coverImage is overwritten only when a row exists. Otherwise it keeps the
                    // value Page_Load set for the same key.
                    if (myReader.Read())
                    {
                        coverImage = myReader.GetString(myReader.GetOrdinal("fmimage"));
                    }
                }
            }
            // A cover can be uploaded only for a month that has none yet. Only a month change
            // re-evaluates this, because the year handler is empty.
            if (coverImage == "")
            {
                this.Button4.Enabled = true;
            }
            else
            {
                this.Button4.Enabled = false;
            }
        }
    }
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
       
    }
    protected void DropDownList3_SelectedIndexChanged(object sender, EventArgs e)
    {
       
    }
}
