/*
 * Home page code-behind. On the first load it turns the SqlDataSource5 rows into JavaScript string
 * expressions (image ids, captions, links), which the markup reads through public fields. Row
 * commands in three grids copy the clicked row's data keys into Session and then redirect to a
 * detail page. Image buttons in DataList1 redirect with that item's key.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;

using System.Data.SqlClient;
public partial class mirorel_sy : System.Web.UI.Page
{
    /// <summary>
    /// Each field starts as the JavaScript literal '' so the markup still gets a valid expression
    /// when no rows load, or on a postback.
    /// </summary>
    public string pics = "''";
    public string links = "''";
    public string texts = "''";
    public string FirstImageName = "''";
    public string LoopImageId = "''";
    public string LoopImageName = "''";
    public string FirstImageId = "''";
     protected void Page_Load(object sender, EventArgs e)
    {

    
    if (!IsPostBack)
        { 
            DataSourceSelectArguments arg = new DataSourceSelectArguments();
            DataView dv = (DataView)SqlDataSource5.Select(arg);
            int i = dv.Table.Rows.Count;
            // With zero rows the method returns early and every field keeps its '' default.
            if (i == 0) return;
            // JavaScriptStringEncode escapes quotes and backslashes, so each value can sit safely
            // inside the single quotes added below.
            FirstImageId = HttpUtility.JavaScriptStringEncode(dv.Table.Rows[0]["ImageId"].ToString());
            FirstImageName = HttpUtility.JavaScriptStringEncode(dv.Table.Rows[0]["ImageName"].ToString());
            this.pics = "'" + FirstImageId + "'";
            this.texts = "'" + FirstImageName + "'";
            // Links carry the image name, not the id, as the Title query value.
            this.links = "'PhotoListPage.aspx?Title=" + FirstImageName + "'";
            // Each later row appends `+ '|' + 'value'`. For ids 5 and 7, pics becomes `'5' + '|' +
            // '7'`, which the browser evaluates to "5|7".
            for (int j =1; j < i; j++)
            {

            LoopImageId = HttpUtility.JavaScriptStringEncode(dv.Table.Rows[j]["ImageId"].ToString());
            LoopImageName = HttpUtility.JavaScriptStringEncode(dv.Table.Rows[j]["ImageName"].ToString());
            this.pics = this.pics + " + '|' + '" + LoopImageId + "'";
            this.texts = this.texts + " + '|' + '" + LoopImageName + "'";
            this.links = this.links + " + '|' + 'PhotoListPage.aspx?Title=" + LoopImageName + "'";
        }

    
        }
    }
    
    protected void LinkButton1_Click(object sender, EventArgs e)
    {
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {
    }
    protected void GridView1_RowCommand1(object sender, GridViewCommandEventArgs e)
    {
        // The command source must be a LinkButton, otherwise the cast throws. Its NamingContainer
        // is the grid row that holds it, which gives the index into DataKeys.
        GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string time = this.GridView1.DataKeys[gvr.RowIndex]["time"].ToString();
        string id = this.GridView1.DataKeys[gvr.RowIndex]["id"].ToString();
        string title = this.GridView1.DataKeys[gvr.RowIndex]["title"].ToString();
        string ly = this.GridView1.DataKeys[gvr.RowIndex]["ly"].ToString();
        // All three grid handlers write the same four Session keys, so each click replaces
        // whatever an earlier click stored.
        Session["id"] = id;
        Session["time"] = time;
        Session["title"] = title;
        Session["ly"] = ly;
        Response.Redirect("mirorel_sy_tztg_dj.aspx");
       
    }
    protected void TextBox2_TextChanged(object sender, EventArgs e)
    {

    }
    protected void GridView2_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string time = this.GridView2.DataKeys[gvr.RowIndex]["time"].ToString();
        string id = this.GridView2.DataKeys[gvr.RowIndex]["id"].ToString();
        string title = this.GridView2.DataKeys[gvr.RowIndex]["title"].ToString();
        string ly = this.GridView2.DataKeys[gvr.RowIndex]["ly"].ToString();
        Session["id"] = id;
        Session["time"] = time;
        Session["title"] = title;
        Session["ly"] = ly;
        Response.Redirect("mirorel_sy_xhxw_dj.aspx");
    }
    protected void GridView3_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        GridViewRow gvr = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string time = this.GridView3.DataKeys[gvr.RowIndex]["time"].ToString();
        string id = this.GridView3.DataKeys[gvr.RowIndex]["id"].ToString();
        string title = this.GridView3.DataKeys[gvr.RowIndex]["title"].ToString();
        string ly = this.GridView3.DataKeys[gvr.RowIndex]["ly"].ToString();
        Session["id"] = id;
        Session["time"] = time;
        Session["title"] = title;
        Session["ly"] = ly;
        Response.Redirect("mirorel_sy_kpzs_dj.aspx");
    }
    protected void ImageButton1_Click(object sender, ImageClickEventArgs e)
    {

    }
    protected void DataList1_ItemCommand(object source, DataListCommandEventArgs e)
    {
       
    }
    protected void ImageButton1_Click1(object sender, ImageClickEventArgs e)
    {
        DataListItem dataListItem = (DataListItem)((Control)sender).NamingContainer;
        int i = dataListItem.ItemIndex;
        // The item's single DataKeys value is passed as the id query value.
        Response.Redirect("mirorel_sy_cwlsh.aspx?id=" + DataList1.DataKeys[i].ToString());
      
    }
    protected void Button1_Click(object sender, EventArgs e)
    {

        Response.Redirect("mirorel-xhtx4.aspx");
    }
}
