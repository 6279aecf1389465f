/*
 * Edits one issue, keyed by a year-month string built from DropDownList1 and DropDownList2: a
 * cover image row in xhtx_qkh and up to ten content rows in xhtx_qkml, numbered 0 to 9, each with
 * an mht file and a title. Changing either list reloads Label25 from the cover row and fills
 * TextBox1 to TextBox10 from the content rows. Button1 replaces the cover and Button2 replaces
 * content files; each change deletes the old row and inserts a new one. Request.Files is read by
 * position, so the cover upload comes first and the ten content uploads follow in slot order.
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
using System.Data;
using System.Data.SqlClient;        //引入名称空间
using MyNewCode;                     //引入自定义名称空间

public partial class mirorel_xhtx_htxg : System.Web.UI.Page
{
    /// <summary>
    /// The year list runs from 2009 to 2100 and is rebuilt on every request, but it is bound only
    /// on first load, where the current year is selected; on postbacks the items and selection come
    /// from view state.
    /// </summary>
    protected void Page_Load(object sender, EventArgs e)
    {
        //年下拉框
        ArrayList arrYear = new ArrayList(); //年份数据源
        DateTime now = System.DateTime.Now;  //当前时间
        //循环构造2009年～2100年的年份
        for (int i = 2009; i <= 2100; i++)
        {
            arrYear.Add(i);
        }

        if (!IsPostBack)
        {
            DropDownList1.DataSource = arrYear;
            DropDownList1.DataBind();
            DropDownList1.SelectedValue = now.Year.ToString();
        }

    }
    /// <summary>
    /// Replaces the cover image of the issue chosen in the two lists; for example, 2012 and 05 give
    /// the key 2012-05.
    /// </summary>
    protected void Button1_Click(object sender, EventArgs e)
    {
        string time = "", oldFile = "";
        string connstr = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(connstr);
        conn.Open();
        // Columns are read by position: 0 is the stored time key and 1 is the old cover path,
        // relative to the page folder.
        string cmdstr = "select * from xhtx_qkh where time=@time";
        SqlCommand cmd = new SqlCommand(cmdstr, conn);
        cmd.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
        SqlDataReader rd = cmd.ExecuteReader();
        if (rd.Read())
        {
            time = rd.GetValue(0).ToString();
            oldFile = rd.GetValue(1).ToString();
        }
        // The same connection object is opened again later for the update.
        conn.Close();


        // The first posted file is the cover upload.
        HttpPostedFile MyFile = Request.Files[0];
        string s = MyFile.FileName;
        // Only the part after the last backslash is kept, so a full client path such as
        // C:\pics\a.jpg becomes a.jpg.
        string[] sArray = s.Split(Convert.ToChar("\\"));//以“\”分割filleupload1的值
        string sname = System.IO.Path.GetFileName(sArray[sArray.Length - 1]);//取分割的最后一部分
        // An empty time means no cover row matched, so there is nothing to replace.
        if (time == "")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('无此记录，请重新选择时间！')", true);
            return;
        }

        // A zero content length means no file was chosen.
        if (MyFile.ContentLength == 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('请选择封面！')", true);
            return;
        }

        // The extension is lowercased before the lookup, so a.JPG is accepted; a name with no dot
        // is tested as a whole and fails.
        if (Array.IndexOf(new string[] { "jpg", "jpeg", "gif", "bmp", "png" }, sname.Substring(sname.LastIndexOf(".") + 1).ToLower()) < 0)
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('文件格式不正确！')", true);
            return;
        }



        //更新这条记录的封面

        conn.Open();
        // Nothing changes unless the old cover file is on disk; if it is missing, no file is
        // saved, no row is touched and no message is shown.
        if (System.IO.File.Exists(Server.MapPath("") + "\\" + oldFile))
        {
            System.IO.File.Delete(Server.MapPath("") + "\\" + oldFile);
            // The new image goes into the xhtx subfolder under its client name, and the row stores
            // the matching relative path xhtx/name.
            MyFile.SaveAs(Server.MapPath("") + "\\xhtx\\" + sname);

            // The delete uses the time read from the row, while the insert rebuilds the key from
            // the lists; both hold the same key.
            string cmdstr6 = "delete from xhtx_qkh where time=@time";
            SqlCommand cmd6 = new SqlCommand(cmdstr6, conn);
            cmd6.Parameters.AddWithValue("@time", time);
            cmd6.ExecuteNonQuery();

            string cmdstr2 = "insert into xhtx_qkh(time,fmimage,name) values(@time,@fmimage,@name)";
            SqlCommand cmd2 = new SqlCommand(cmdstr2, conn);
            cmd2.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
            cmd2.Parameters.AddWithValue("@fmimage", "xhtx/" + sname);
            // The name is taken from Label25, which the list handlers filled from the existing
            // cover row.
            cmd2.Parameters.AddWithValue("@name", Label25.Text);
            cmd2.ExecuteNonQuery();
            conn.Close();
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('修改成功！')", true);
        }
        // Closing an already closed connection does nothing, so this call also covers the path
        // where the old file was missing.
        conn.Close();




    }
    protected void TextBox10_TextChanged(object sender, EventArgs e)
    {

    }
    /// <summary>
    /// Replaces any of the ten content files of the chosen issue, one slot per upload.
    /// </summary>
    protected void Button2_Click(object sender, EventArgs e)
    {
        string time = "", oldFile = "";
        string connstr = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn = new SqlConnection(connstr);
        conn.Open();
        string cmdstr = "select * from xhtx_qkml where time=@time";
        SqlCommand cmd = new SqlCommand(cmdstr, conn);
        cmd.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
        SqlDataReader rd = cmd.ExecuteReader();
        if (rd.Read())
        {
            time = rd.GetValue(0).ToString();
        }
        conn.Close();

        // This handler does not return here, so the loop still runs; with no rows, every oldFile
        // stays empty, File.Exists is false for the bare folder path, and no slot changes.
        if (time == "")
        {
            ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('无此记录，请重新选择时间！')", true);
        }
        // Slot i maps to TextBox(i+1), which supplies that slot's title.
        TextBox[] titles = new TextBox[] { TextBox1, TextBox2, TextBox3, TextBox4, TextBox5, TextBox6, TextBox7, TextBox8, TextBox9, TextBox10 };





        for (int i = 0; i < 10; i++)
        {
            oldFile = "";


            string connstr6 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection conn6 = new SqlConnection(connstr6);
            conn6.Open();
            // The slot number is passed as the text "0" to "9".
            string cmdstr8 = "select nrdizhi from xhtx_qkml where no=@no and time=@time";
            SqlCommand cmd8 = new SqlCommand(cmdstr8, conn6);
            cmd8.Parameters.AddWithValue("@no", i.ToString());
            cmd8.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
            SqlDataReader rd8 = cmd8.ExecuteReader();
            if (rd8.Read())
            {
                oldFile = rd8.GetValue(0).ToString();
            }
            conn6.Close();

            // Content uploads start at the second posted file, so slot 0 reads Request.Files[1].
            HttpPostedFile MyFile = Request.Files[i + 1];
            string s = MyFile.FileName;
            string[] sArray = s.Split(Convert.ToChar("\\"));//以“\”分割filleupload1的值
            string sname = System.IO.Path.GetFileName(sArray[sArray.Length - 1]);//取分割的最后一部分
            // An empty upload skips this check and the update below. A non-empty file that is not
            // .mht, compared case-sensitively here, is refused for that slot only, and the loop
            // goes on to the next one.
            if (MyFile.ContentLength != 0 && sname.Substring(sname.LastIndexOf(".") + 1) != "mht")
            {
                // Startup scripts with the same type and key are registered once, so several bad
                // slots still show a single alert.
                ClientScript.RegisterStartupScript(this.GetType(), "格式", "alert('文件格式不正确！')", true);
                continue;
            }

            //更新这条记录的链接和标题
            if (System.IO.File.Exists(Server.MapPath("") + "\\" + oldFile) && MyFile.ContentLength != 0)
            {

                // A slot is replaced only when a new file was uploaded and its old file still
                // exists; a slot with no earlier row is never filled this way.
                System.IO.File.Delete(Server.MapPath("") + "\\" + oldFile);
                // The file is saved into the same xhtx folder that Button1 uses for covers.
                MyFile.SaveAs(Server.MapPath("xhtx") + "\\" + sname);

                string connstr1 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
                SqlConnection conn1 = new SqlConnection(connstr1);
                conn1.Open();


                string cmdstr6 = "delete from xhtx_qkml where time=@time and no=@no";
                SqlCommand cmd6 = new SqlCommand(cmdstr6, conn1);
                // The delete matches on the time from the first lookup; the insert below rebuilds
                // the same key from the lists.
                cmd6.Parameters.AddWithValue("@time", time);
                cmd6.Parameters.AddWithValue("@no", i.ToString());
                cmd6.ExecuteNonQuery();


                string cmdstr2 = "insert into xhtx_qkml(time,no,nrdizhi,title) values(@time,@no,@nrdizhi,@title)";
                SqlCommand cmd2 = new SqlCommand(cmdstr2, conn1);
                cmd2.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
                cmd2.Parameters.AddWithValue("@no", i.ToString());
                cmd2.Parameters.AddWithValue("@nrdizhi", "xhtx/" + sname);
                // Titles are stored only together with a new file, so editing a text box alone
                // does not save the title.
                cmd2.Parameters.AddWithValue("@title", titles[i].Text);
                cmd2.ExecuteNonQuery();
                conn1.Close();


                // The fixed key means one success alert, however many slots were replaced.
                ClientScript.RegisterStartupScript(this.GetType(), "提示", "alert('修改成功！')", true);
            }


        }





    }
    /// <summary>
    /// Loads the chosen issue: Label25 gets column 2 of the cover row, or keeps its old text when
    /// there is none.
    /// </summary>
    protected void DropDownList2_SelectedIndexChanged(object sender, EventArgs e)
    {
        string connstr2 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn2 = new SqlConnection(connstr2);
        conn2.Open();
        string cmdstr4 = "select * from xhtx_qkh where time=@time";
        SqlCommand cmd4 = new SqlCommand(cmdstr4, conn2);
        cmd4.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
        SqlDataReader rd4 = cmd4.ExecuteReader();
        if (rd4.Read())
        {
            Label25.Text = rd4.GetValue(2).ToString();
        }
        conn2.Close();


        TextBox[] titles = new TextBox[] { TextBox1, TextBox2, TextBox3, TextBox4, TextBox5, TextBox6, TextBox7, TextBox8, TextBox9, TextBox10 };
        // Each slot gets its own query and connection; a slot with no row has its text box
        // cleared, so text from the previous issue does not remain.
        for (int i = 0; i < 10; i++)
        {
            string connstr3 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection conn3 = new SqlConnection(connstr3);
            conn3.Open();
            string cmdstr1 = "select * from xhtx_qkml where time=@time And no=@no";
            SqlCommand cmd1 = new SqlCommand(cmdstr1, conn3);
            cmd1.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
            cmd1.Parameters.AddWithValue("@no", i.ToString());
            SqlDataReader rd1 = cmd1.ExecuteReader();
            if (rd1.Read())
            {
                titles[i].Text = rd1.GetValue(2).ToString();
            }
            else
            {
                titles[i].Text = "";
            }

            conn3.Close();
        }

    }
    /// <summary>
    /// Runs the same lookups as the month handler, so changing the year also refreshes Label25 and
    /// all ten titles.
    /// </summary>
    protected void DropDownList1_SelectedIndexChanged(object sender, EventArgs e)
    {
        TextBox[] titles = new TextBox[] { TextBox1, TextBox2, TextBox3, TextBox4, TextBox5, TextBox6, TextBox7, TextBox8, TextBox9, TextBox10 };

        string connstr2 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
        SqlConnection conn2 = new SqlConnection(connstr2);
        conn2.Open();
        string cmdstr4 = "select * from xhtx_qkh where time=@time";
        SqlCommand cmd4 = new SqlCommand(cmdstr4, conn2);
        cmd4.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
        SqlDataReader rd4 = cmd4.ExecuteReader();
        if (rd4.Read())
        {
            Label25.Text = rd4.GetValue(2).ToString();
        }
        conn2.Close();

        for (int i = 0; i < 10; i++)
        {
            string connstr3 = ConfigurationManager.ConnectionStrings["mirorelConnectionString"].ConnectionString;
            SqlConnection conn3 = new SqlConnection(connstr3);
            conn3.Open();
            string cmdstr1 = "select * from xhtx_qkml where time=@time And no=@no";
            SqlCommand cmd1 = new SqlCommand(cmdstr1, conn3);
            cmd1.Parameters.AddWithValue("@time", DropDownList1.Text + "-" + DropDownList2.Text);
            cmd1.Parameters.AddWithValue("@no", i.ToString());
            SqlDataReader rd1 = cmd1.ExecuteReader();
            if (rd1.Read())
            {
                titles[i].Text = rd1.GetValue(2).ToString();
            }
            else
            {
                titles[i].Text = "";
            }

            conn3.Close();
        }

    }
    protected void DropDownList3_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
