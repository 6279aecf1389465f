/*
 * Shows two related documents from ./zzgj/ in iframe1 and iframe2, with their title, time and dd
 * values in six text boxes. On load the values come from session keys: id, title, time and dd,
 * plus their "i" counterparts. A grid row command replaces them with the clicked row's data keys.
 * That handler runs after Page_Load, so its values win for that response.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

public partial class mirorel_zzgj : System.Web.UI.Page
{


    protected void Page_Load(object sender, EventArgs e)
    {
        // Only id is checked. When it is present, the other seven keys are read and must also be
        // set, or ToString throws.
        if (Session["id"] == null) return;
        string id = Session["id"].ToString();
        string idi = Session["idi"].ToString();

        // The stored names are paths relative to the zzgj folder.
        iframe1.Attributes["src"] = "./zzgj/" + id;
        iframe2.Attributes["src"] = "./zzgj/" + idi;
        TextBox1.Text = Session["title"].ToString();
        TextBox2.Text = Session["time"].ToString();
        TextBox3.Text = Session["dd"].ToString();

        TextBox4.Text = Session["titlei"].ToString();
        TextBox5.Text = Session["timei"].ToString();
        TextBox6.Text = Session["ddi"].ToString();
    }
    protected void GridView1_RowCommand(object sender, GridViewCommandEventArgs e)
    {
        // No CommandName is checked, so any row LinkButton command swaps both frames and all six
        // boxes.
        GridViewRow row = (GridViewRow)((LinkButton)e.CommandSource).NamingContainer;
        string id = GridView1.DataKeys[row.RowIndex]["id"].ToString();
        string idi = GridView1.DataKeys[row.RowIndex]["idi"].ToString();

        iframe1.Attributes["src"] = "./zzgj/" + id;
        iframe2.Attributes["src"] = "./zzgj/" + idi;

        TextBox1.Text = GridView1.DataKeys[row.RowIndex]["title"].ToString();
        TextBox2.Text = GridView1.DataKeys[row.RowIndex]["time"].ToString();
        TextBox3.Text = GridView1.DataKeys[row.RowIndex]["dd"].ToString();

        TextBox4.Text = GridView1.DataKeys[row.RowIndex]["titlei"].ToString();
        TextBox5.Text = GridView1.DataKeys[row.RowIndex]["timei"].ToString();
        TextBox6.Text = GridView1.DataKeys[row.RowIndex]["ddi"].ToString();
    }
    protected void GridView1_SelectedIndexChanged(object sender, EventArgs e)
    {

    }
}
