/*
 * Points ContentFrame at ./sy/cwlsh/id/ followed by the id query-string value; when id is missing,
 * the src is just that folder path.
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

public partial class mirorel_sy_cwlsh : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {
        string mlu = "./sy/cwlsh/id/" + Request.QueryString["id"];


        ContentFrame.Attributes["src"] = mlu;




    }
}
