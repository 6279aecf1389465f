public partial class mirorel_sy_cwlsh {
    
    /// <summary>
    /// ContentFrame control.
    /// </summary>
    /// <remarks>
    /// Auto-generated field.
    /// To modify move field declaration from designer file to code-behind file.
    /// </remarks>
    protected global::System.Web.UI.HtmlControls.HtmlGenericControl ContentFrame;
}
