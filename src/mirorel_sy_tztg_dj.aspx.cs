/*
 * Shows a notice kept under sy/tztg: the session id names the file loaded into ContentFrame, and
 * the session title, time and ly values become the value attributes of TextBox1 to TextBox3.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Data.SqlClient;        //引入名称空间
using MyNewCode;

public partial class mirorel_sy_tztg_dj : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        // With no id in the session, the page returns before it touches any control.
        if (Session["id"] == null) return;
        string mlu = "sy/tztg/" + Session["id"].ToString();

        
        ContentFrame.Attributes["src"] = mlu;
        TextBox1.Attributes["value"] = Session["title"].ToString();
        TextBox2.Attributes["value"] = Session["time"].ToString();
        TextBox3.Attributes["value"] = Session["ly"].ToString();
    }
}
