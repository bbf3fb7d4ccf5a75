/*
 * Renders the custom-fields settings area as static HTML through one render delegate. The output
 * is a header with a hidden "create new field" link and an empty tab container, then an empty
 * sortable list, then an action menu. The menu's edit and delete items call
 * EVBERA.CRM.SettingsPage functions in the browser. The constructor sets the virtual path, and
 * FrameworkInitialize installs the render delegate after base initialization.
 */
using EVBERA.Web.CRM.Controls.Settings;

namespace ASP
{
    using System.Web;
    using System.Web.Caching;
    using System.Web.Profile;
    using System.Web.Security;
    using System.Web.SessionState;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    
    
    /// <summary>
    /// products_crm_controls_settings_customfieldsview_ascx 
    /// </summary>
    public class products_crm_controls_settings_customfieldsview_ascx : global::EVBERA.Web.CRM.Controls.Settings.CustomFieldsView {
        
        /// <summary>
        /// Static flag shared by all instances; set to true on first construction.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_customfieldsview_ascx() {
            // Virtual path of the markup this control renders, used to resolve relative paths.
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/CustomFieldsView.ascx";
            if ((global::ASP.products_crm_controls_settings_customfieldsview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_customfieldsview_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the current request's profile; throws InvalidCastException if it is not a
        /// DefaultProfile.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application to global_asax; fails the same way if the type differs.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControlTree Method.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_customfieldsview_ascx __ctrl) {
            // Replaces child-control rendering with __Render__control1 for this instance.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The create link carries display-none, so it is hidden in the output the server
            // sends.
            __w.Write("\r\n\r\n<div class=\"settingsHeaderWithViewSwitcher clearFix\">\r\n    <a id=\"createNewField\" class=\"gray button display-none\">\r\n        <span class=\"plus\">");
            
            #line 7 "...\Products\CRM\Controls\Settings\CustomFieldsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.CreateNewFieldListButton);

            
            #line default
            #line hidden
            // The tab container and the field list are written empty. The action menu's fieldid
            // attribute starts as an empty string.
            __w.Write("</span>\r\n    </a>\r\n    <div id=\"CustomFieldsTabs\"></div>\r\n</div>\r\n\r\n<ul id=\"customFieldList\" class=\"clearFix ui-sortable\">\r\n</ul>\r\n\r\n<div id=\"customFieldActionMenu\" class=\"studio-action-panel\" fieldid=\"\">\r\n    <ul class=\"dropdown-content\">\r\n        <li><a class=\"dropdown-item editField\" onclick=\"EVBERA.CRM.SettingsPage.showEditFieldPanel();\">");
            
            #line 18 "...\Products\CRM\Controls\Settings\CustomFieldsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.EditCustomField);

            
            #line default
            #line hidden
            // Edit and delete differ only in the page-script function they call and their
            // localized text.
            __w.Write("</a></li>\r\n        <li><a class=\"dropdown-item deleteField\" onclick=\"EVBERA.CRM.SettingsPage.deleteField();\">");
            
            #line 19 "...\Products\CRM\Controls\Settings\CustomFieldsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.DeleteCustomField);

            
            #line default
            #line hidden
            __w.Write("</a></li>\r\n    </ul>\r\n</div>");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization runs before the render delegate is attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591
