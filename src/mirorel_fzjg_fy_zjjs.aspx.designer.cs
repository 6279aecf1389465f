public partial class mirorel_fzjg_fy_zjjs {
    
    /// <summary>
    /// my control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl my;
}
