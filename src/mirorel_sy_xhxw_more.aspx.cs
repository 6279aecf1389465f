/*
 * Handles the grid's "aa" row command by copying the row's time, id, title and ly data keys into
 * session state, then redirecting to mirorel_sy_xhxw_dj.aspx so that page can use them.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_sy_xhxw_more : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Other command names are ignored. Each of the four key values must be non-null, or its
        // ToString call throws.
        if (e.CommandName == "aa")
        {
            GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;

            string time = GridView1.DataKeys[row.RowIndex]["time"].ToString();
            string id = GridView1.DataKeys[row.RowIndex]["id"].ToString();
            string title = GridView1.DataKeys[row.RowIndex]["title"].ToString();
            string ly = GridView1.DataKeys[row.RowIndex]["ly"].ToString();

            Session["id"] = id;
            Session["time"] = time;
            Session["title"] = title;
            Session["ly"] = ly;

            Response.Redirect("mirorel_sy_xhxw_dj.aspx");
         
        }
    }
}
