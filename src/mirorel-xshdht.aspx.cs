/*
 * Lets a user enter a title, pick a year, month and day from three drop-down lists, and upload an
 * .mht file. Page_Load fills the lists with years from 2009 to the current year, months 1 to 12
 * and days 1 to 31, selecting today's year and month only on the first request. Button3 validates
 * the input, refuses a file whose name already exists in the xshd folder, and otherwise inserts a
 * row into xshd_neirong before saving the file there. The validation, duplicate and success paths
 * all rebuild the lists back to the current year and month.
 */
using System;
using System.Configuration;
using System.Collections;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;


public partial class mirorel_xshdht1 : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        DateTime dt = DateTime.Now;

        int i;
        ArrayList years = new ArrayList();
        for (i = 2009; i <= dt.Year; i++)
        {
            years.Add(i);
        }

        ArrayList months = new ArrayList();
        for (i = 1; i <= 12; i++)
        {
            months.Add(i);
        }

        ArrayList days = new ArrayList();
        for (i = 1; i <= 31; i++)
        {
            days.Add(i);
        }

        // Binding only when not a postback keeps the user's selections from view state; rebinding
        // on every request would reset them before Button3 reads them.
        if (!IsPostBack)
        {

            DropDownList1.DataSource = years;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt.Year.ToString();

            DropDownList2.DataSource = months;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt.Month.ToString();

            DropDownList3.DataSource = days;
            DropDownList3.DataBind();

        }
    }
    /// <summary>
    /// Navigates away without processing the form.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xshdht2.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        // Rejects an empty title, no file, or a day past the month's end: year 2023, month 2, day
        // 30 gives DaysInMonth 28, so 30 > 28 fails. The connection is not yet open here.
        if (TextBox1.Text == "" || FileUpload1.HasFile != true || System.Convert.ToInt32(DropDownList3.SelectedItem.Text) > DateTime.DaysInMonth(System.Convert.ToInt32(DropDownList1.SelectedItem.Text), System.Convert.ToInt32(DropDownList2.SelectedItem.Text)))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请将内容补充完整！')", true);

            // DataBind replaces the list items, so the lists are rebuilt and reset to the current
            // year and month, as in the duplicate and success branches.
            DateTime dt1 = DateTime.Now;

            int k;
            ArrayList years = new ArrayList();
            for (k = 2009; k <= dt1.Year; k++)
            {
                years.Add(k);
            }

            ArrayList months = new ArrayList();
            for (k = 1; k <= 12; k++)
            {
                months.Add(k);
            }

            ArrayList days = new ArrayList();
            for (k = 1; k <= 31; k++)
            {
                days.Add(k);
            }

            DropDownList1.DataSource = years;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt1.Year.ToString();

            DropDownList2.DataSource = months;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt1.Month.ToString();

            DropDownList3.DataSource = days;
            DropDownList3.DataBind();

            TextBox1.Text = "";

            return;
        }
        string message = "文件已存在：";
        string constr = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        con.Open();
        HttpPostedFile file = Request.Files[0];
        // Splitting on backslash and taking the last piece keeps only the name when the client
        // sends a full local path such as C:\docs\a.mht.
        string[] a = file.FileName.Split(Convert.ToChar("\\"));
        string fileName = System.IO.Path.GetFileName(a[a.Length - 1]);
        // Compares the text after the last dot, case-sensitively: "a.mht" passes, "a.MHT" fails,
        // and a name with no dot is compared whole because LastIndexOf returns -1.
        if (fileName.Substring(fileName.LastIndexOf(".") + 1) != "mht")
        {
            con.Close();
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }

        // A same-named file is reported in Label7, and nothing is written to the database or disk.
        if (System.IO.File.Exists(Server.MapPath("xshd\\") + fileName))
        {
            con.Close();
            message = message + "[" + fileName + "]";
            Label7.Text = message;
            Label7.Visible = true;
            TextBox1.Text = "";

            DateTime dt1 = DateTime.Now;

            int k;
            ArrayList years = new ArrayList();
            for (k = 2009; k <= dt1.Year; k++)
            {
                years.Add(k);
            }

            ArrayList months = new ArrayList();
            for (k = 1; k <= 12; k++)
            {
                months.Add(k);
            }

            ArrayList days = new ArrayList();
            for (k = 1; k <= 31; k++)
            {
                days.Add(k);
            }

            DropDownList1.DataSource = years;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt1.Year.ToString();

            DropDownList2.DataSource = months;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt1.Month.ToString();

            DropDownList3.DataSource = days;
            DropDownList3.DataBind();

        }
        else
        {
            string month = "";
            string day = "";

            // Month and day are padded to two digits, so year 2024, month 3, day 5 is stored as
            // 2024-03-05.
            if (System.Convert.ToInt32(DropDownList2.SelectedItem.Text) < 10)
            {
                month = "0" + DropDownList2.SelectedItem.Text;
            }
            else
            {
                month = DropDownList2.SelectedItem.Text;
            }

            if (System.Convert.ToInt32(DropDownList3.SelectedItem.Text) < 10)
            {
                day = "0" + DropDownList3.SelectedItem.Text;
            }
            else
            {
                day = DropDownList3.SelectedItem.Text;
            }
            // nr holds the site-relative path the file is saved under, matching the MapPath target
            // below.
            string nr = "xshd/" + fileName;
            string date = DropDownList1.SelectedItem.Text + "-" + month + "-" + day;

            string sql = "insert into xshd_neirong(title,date,nr) values(@title,@date,@nr)";

            SqlCommand com = new SqlCommand(sql, con);
            com.Parameters.AddWithValue("@title", TextBox1.Text);
            com.Parameters.AddWithValue("@date", date);
            com.Parameters.AddWithValue("@nr", nr);
            // The row is inserted before the file is written, and finally closes the connection
            // even if the insert throws.
            try { com.ExecuteNonQuery(); }
            finally { con.Close(); }

            file.SaveAs(Server.MapPath("xshd\\") + fileName);


            TextBox1.Text = "";
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('上传成功!')", true);


            DateTime dt1 = DateTime.Now;

            int k;
            ArrayList years = new ArrayList();
            for (k = 2009; k <= dt1.Year; k++)
            {
                years.Add(k);
            }

            ArrayList months = new ArrayList();
            for (k = 1; k <= 12; k++)
            {
                months.Add(k);
            }

            ArrayList days = new ArrayList();
            for (k = 1; k <= 31; k++)
            {
                days.Add(k);
            }

            DropDownList1.DataSource = years;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt1.Year.ToString();

            DropDownList2.DataSource = months;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt1.Month.ToString();

            DropDownList3.DataSource = days;
            DropDownList3.DataBind();

        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        
    }
}
