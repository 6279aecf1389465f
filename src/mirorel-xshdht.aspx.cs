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
        string ss;
        ArrayList t = new ArrayList();
        ss = dt.Year.ToString();
        for (i = 2009; i <= System.Convert.ToInt32(ss); i++)
        {
            t.Add(i);
        }

        ArrayList t1 = new ArrayList();
        for (i = 1; i <= 12; i++)
        {
            t1.Add(i);
        }

        ArrayList t2 = new ArrayList();
        for (i = 1; i <= 31; i++)
        {
            t2.Add(i);
        }

        if (!IsPostBack)
        {

            DropDownList1.DataSource = t;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt.Year.ToString();

            DropDownList2.DataSource = t1;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt.Month.ToString();

            DropDownList3.DataSource = t2;
            DropDownList3.DataBind();

            int.Parse(this.DropDownList1.SelectedValue);

        }
    }
    protected void Button2_Click(object sender, EventArgs e)
    {
        Response.Redirect("mirorel-xshdht2.aspx");
    }
    protected void Button3_Click(object sender, EventArgs e)
    {
        if (TextBox1.Text == "" || FileUpload1.HasFile != true || System.Convert.ToInt32(DropDownList3.SelectedItem.Text) > DateTime.DaysInMonth(System.Convert.ToInt32(DropDownList1.SelectedItem.Text), System.Convert.ToInt32(DropDownList2.SelectedItem.Text)))
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请将内容补充完整！')", true);

            DateTime dt1 = DateTime.Now;

            int k;
            string ss2;
            ArrayList s = new ArrayList();
            ss2 = dt1.Year.ToString();
            for (k = 2009; k <= System.Convert.ToInt32(ss2); k++)
            {
                s.Add(k);
            }

            ArrayList s1 = new ArrayList();
            for (k = 1; k <= 12; k++)
            {
                s1.Add(k);
            }

            ArrayList s2 = new ArrayList();
            for (k = 1; k <= 31; k++)
            {
                s2.Add(k);
            }

            DropDownList1.DataSource = s;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt1.Year.ToString();

            DropDownList2.DataSource = s1;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt1.Month.ToString();

            DropDownList3.DataSource = s2;
            DropDownList3.DataBind();

            int.Parse(this.DropDownList1.SelectedValue);
            TextBox1.Text = "";

            return;
        }
        string c = "文件已存在：";
        string constr = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection con = new SqlConnection(constr);
        con.Open();
        HttpPostedFile file = Request.Files[0];
        string[] a = file.FileName.Split(Convert.ToChar("\\"));
        string title = System.IO.Path.GetFileName(a[a.Length - 1]);
        if (title.Substring(title.LastIndexOf(".") + 1) != "mht")
        {
            con.Close();
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }

        if (System.IO.File.Exists(Server.MapPath("xshd\\") + title))
        {
            con.Close();
            c = c + "[" + title + "]";
            Label7.Text = c;
            Label7.Visible = true;
            TextBox1.Text = "";

            DateTime dt1 = DateTime.Now;

            int k;
            string ss2;
            ArrayList s = new ArrayList();
            ss2 = dt1.Year.ToString();
            for (k = 2009; k <= System.Convert.ToInt32(ss2); k++)
            {
                s.Add(k);
            }

            ArrayList s1 = new ArrayList();
            for (k = 1; k <= 12; k++)
            {
                s1.Add(k);
            }

            ArrayList s2 = new ArrayList();
            for (k = 1; k <= 31; k++)
            {
                s2.Add(k);
            }

            DropDownList1.DataSource = s;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt1.Year.ToString();

            DropDownList2.DataSource = s1;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt1.Month.ToString();

            DropDownList3.DataSource = s2;
            DropDownList3.DataBind();

            int.Parse(this.DropDownList1.SelectedValue);

        }
        else
        {
            string month = "";
            string day = "";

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
            string a1 = "xshd/" + title;
            string b = DropDownList1.SelectedItem.Text + "-" + month + "-" + day;

            string sql = "insert into xshd_neirong(title,date,nr) values(@title,@date,@nr)";

            SqlCommand com = new SqlCommand(sql, con);
            com.Parameters.AddWithValue("@title", TextBox1.Text);
            com.Parameters.AddWithValue("@date", b);
            com.Parameters.AddWithValue("@nr", a1);
            try { com.ExecuteNonQuery(); }
            finally { con.Close(); }

            file.SaveAs(Server.MapPath("xshd\\") + title);


            TextBox1.Text = "";
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('上传成功!')", true);


            DateTime dt1 = DateTime.Now;

            int k;
            string ss2;
            ArrayList s = new ArrayList();
            ss2 = dt1.Year.ToString();
            for (k = 2009; k <= System.Convert.ToInt32(ss2); k++)
            {
                s.Add(k);
            }

            ArrayList s1 = new ArrayList();
            for (k = 1; k <= 12; k++)
            {
                s1.Add(k);
            }

            ArrayList s2 = new ArrayList();
            for (k = 1; k <= 31; k++)
            {
                s2.Add(k);
            }

            DropDownList1.DataSource = s;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = dt1.Year.ToString();

            DropDownList2.DataSource = s1;
            DropDownList2.DataBind();
            DropDownList2.SelectedValue = dt1.Month.ToString();

            DropDownList3.DataSource = s2;
            DropDownList3.DataBind();

            int.Parse(this.DropDownList1.SelectedValue);
        }
    }
    protected void Button1_Click(object sender, EventArgs e)
    {
        
    }
}
