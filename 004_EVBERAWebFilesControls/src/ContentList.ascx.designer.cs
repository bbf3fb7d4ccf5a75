namespace EVBERA.Web.Files.Controls {
    
    
    public partial class ContentList {
        
        /// <summary>
        /// EmptyScreenFolder control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder EmptyScreenFolder;
    }
}
