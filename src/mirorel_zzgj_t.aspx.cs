/*
 * Copies the clicked GridView1 row's eight data key values into Session under keys of the same
 * names, then redirects to mirorel_zzgj.aspx.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Data.SqlClient;
public partial class mirorel_zzgj_t : System.Web.UI.Page
{
    protected void Page_Load(object sender, EventArgs e)
    {

    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // The command source must be a LinkButton. Its NamingContainer is the row that supplies
        // the index into DataKeys.
        GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string id = this.GridView1.DataKeys[gvr.RowIndex]["id"].ToString();
        string idi = this.GridView1.DataKeys[gvr.RowIndex]["idi"].ToString();
        string time = this.GridView1.DataKeys[gvr.RowIndex]["time"].ToString();
        string dd = this.GridView1.DataKeys[gvr.RowIndex]["dd"].ToString();
        string titlei = this.GridView1.DataKeys[gvr.RowIndex]["titlei"].ToString();
        string timei = this.GridView1.DataKeys[gvr.RowIndex]["timei"].ToString();
        string ddi = this.GridView1.DataKeys[gvr.RowIndex]["ddi"].ToString();
        string title = this.GridView1.DataKeys[gvr.RowIndex]["title"].ToString();
        // Each click overwrites all eight Session keys, so only the most recently chosen row is
        // kept.
        Session["id"] = id;
        Session["idi"] = idi;
        Session["title"] = title;
        Session["time"] = time;
        Session["dd"] = dd;
        Session["titlei"] = titlei;
        Session["timei"] = timei;
        Session["ddi"] = ddi;
        Response.Redirect("mirorel_zzgj.aspx");
    }
}
