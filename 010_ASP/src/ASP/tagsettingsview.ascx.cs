/*
 * Renders the tag settings area as static HTML through one render delegate. It writes a header
 * with a hidden "create new tag" link and a hidden container holding an auto-add checkbox. An
 * empty tab container and an empty tag list follow. Whether the checkbox starts checked depends on
 * a tenant setting read at render time. The constructor sets the virtual path, and
 * FrameworkInitialize installs the delegate.
 */
using EVBERA.Web.CRM.Controls.Settings;
using EVBERA.Web.CRM.Classes;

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
    /// products_crm_controls_settings_tagsettingsview_ascx 
    /// </summary>
    public class products_crm_controls_settings_tagsettingsview_ascx : global::EVBERA.Web.CRM.Controls.Settings.TagSettingsView {
        
        /// <summary>
        /// Static flag shared by all instances; set on first construction.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_tagsettingsview_ascx() {
            // Virtual path of the markup file, used to resolve relative references.
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/TagSettingsView.ascx";
            if ((global::ASP.products_crm_controls_settings_tagsettingsview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_tagsettingsview_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request profile to DefaultProfile; any other profile type throws
        /// InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application to global_asax, with the same cast rule.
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
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_tagsettingsview_ascx __ctrl) {
            // Rendering of this control goes through __Render__control1 only.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The create link carries display-none, so it is hidden in the output the server
            // sends.
            __w.Write("\r\n\r\n<div class=\"settingsHeaderWithViewSwitcher clearFix\">\r\n    <a id=\"createNewTagSettings\" class=\"gray button display-none\">\r\n        <span class=\"plus\">");
            
            #line 8 "...\Products\CRM\Controls\Settings\TagSettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.CreateNewTagListButton);

            
            #line default
            #line hidden
            // The checkbox container also carries display-none, so the checkbox is hidden in the
            // initial output whatever its checked state.
            __w.Write("</span>\r\n    </a>\r\n\r\n    <div class=\"cbx_AddTagWithoutAskingContainer display-none\">\r\n        <input type=\"checkbox\" style=\"float: left;\" id=\"cbx_AddTagWithoutAsking\"\r\n            ");
            
            #line 12 "...\Products\CRM\Controls\Settings\TagSettingsView.ascx"
 // Checked whenever the nullable tenant setting has a value, true or false; a null value leaves it
 // unchecked.
 if (Global.TenantSettings.AddTagToContactGroupAuto.HasValue) { 
            
            #line default
            #line hidden
            __w.Write("checked=\"checked\"");
            
            #line 12 "...\Products\CRM\Controls\Settings\TagSettingsView.ascx"
                                                                                            } 
            
            #line default
            #line hidden
            // Closes the input tag whether or not the checked attribute was written, then writes
            // the label bound to the checkbox id.
            __w.Write(" />\r\n        <label style=\"float:left; padding: 2px 0 0 4px;\" for=\"cbx_AddTagWithoutAsking\">\r\n            ");
            
            #line 14 "...\Products\CRM\Controls\Settings\TagSettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.AddTagWithoutAskingSettingsLabel);

            
            #line default
            #line hidden
            // The tab container and the tag list are written empty.
            __w.Write("\r\n        </label>\r\n    </div>\r\n\r\n    <div id=\"TagSettingsTabs\"></div>\r\n</div>\r\n\r\n<ul id=\"tagList\" class=\"clearFix\">\r\n</ul>");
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
