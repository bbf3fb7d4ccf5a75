namespace EVBERA.Web.CRM.Controls.Tasks {
    
    
    public partial class ListTaskView {
        
        /// <summary>
        /// _phListBase control.
        /// </summary>
        /// <remarks>
        /// Auto-generated field.
        /// To modify move field declaration from designer file to code-behind file.
        /// </remarks>
        protected global::System.Web.UI.WebControls.PlaceHolder _phListBase;
    }
}
