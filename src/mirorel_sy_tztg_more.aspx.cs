/*
 * List page. Its "aa" row command copies the row's time, id, title and ly data keys into session
 * and then redirects to mirorel_sy_tztg_dj.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_sy_tztg_more : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Other command names are ignored.
        if (e.CommandName == "aa")
        {
            LinkButton lb = (LinkButton)e.CommandSource;
            GridViewRow gvr = (GridViewRow)lb.NamingContainer;

            // The grid's DataKeyNames must include time, id, title and ly, or these lookups fail.
            string gdate = this.GridView1.DataKeys[gvr.RowIndex]["time"].ToString();
            string id = this.GridView1.DataKeys[gvr.RowIndex]["id"].ToString();
            string title = this.GridView1.DataKeys[gvr.RowIndex]["title"].ToString();
            string ly = this.GridView1.DataKeys[gvr.RowIndex]["ly"].ToString();
            Session["id"] = id;
            Session["time"] = gdate;
            Session["title"] = title;
            Session["ly"] = ly;
            Response.Redirect("mirorel_sy_tztg_dj.aspx");
        }
    }
}
