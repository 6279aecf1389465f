/*
 * Lists more items in GridView1 and hands the chosen row to mirorel_sy_kpzs_dj.aspx. The row's id,
 * time, title and ly are passed through the same Session keys that the home page grids use.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
public partial class mirorel_sy_kpzs_more : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // Only the "aa" command is handled. Any other command name leaves Session unchanged and
        // does not redirect.
        if (e.CommandName == "aa")
        {
            GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
            string time = this.GridView1.DataKeys[gvr.RowIndex]["time"].ToString();
            string id = this.GridView1.DataKeys[gvr.RowIndex]["id"].ToString();
            string title = this.GridView1.DataKeys[gvr.RowIndex]["title"].ToString();
            string ly = this.GridView1.DataKeys[gvr.RowIndex]["ly"].ToString();
            Session["id"] = id;
            Session["time"] = time;
            Session["title"] = title;
            Session["ly"] = ly;
            Response.Redirect("mirorel_sy_kpzs_dj.aspx");
        }
    }
}
