/*
 * Renders the shell of the CRM task template settings: a create button, an empty tab container and
 * an empty template list. There are no child controls and no server-side data, only the fixed
 * markup and one resource label written by the render method.
 */
using EVBERA.Web.CRM.Controls.Settings;

namespace ASP
{
    using System.Web;
    using System.Web.UI;

    /// <summary>
    /// products_crm_controls_settings_tasktemplateview_ascx
    /// </summary>
    public class products_crm_controls_settings_tasktemplateview_ascx : global::EVBERA.Web.CRM.Controls.Settings.TaskTemplateView {

        private static bool __initialized;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_tasktemplateview_ascx() {
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/TaskTemplateView.ascx";
            if ((global::ASP.products_crm_controls_settings_tasktemplateview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_tasktemplateview_ascx.__initialized = true;
            }
        }

        /// <summary>
        /// Casts the request's profile to DefaultProfile; any other profile type makes the getter
        /// throw InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        /// <summary>
        /// Casts to the portal's global_asax application class; any other type throws
        /// InvalidCastException.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// The tree holds only the render delegate, so nothing from this control takes part in
        /// postback.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_tasktemplateview_ascx __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// The template list and its tabs start empty; the settings script fills them.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The createNewTaskTemplate anchor has no href and does nothing without script.
            __w.Write("\r\n\r\n<div class=\"settingsHeaderWithViewSwitcher clearFix\">\r\n    <a id=\"createNewTaskTemplate\" class=\"gray button\">\r\n        <span class=\"plus\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.CreateNewTaskTemplate);
            // TaskTemplateTabs and taskTemplateList are identified only by these ids, so renaming
            // either one here cuts them off from the code that fills them.
            __w.Write("</span>\r\n    </a>\r\n    <div id=\"TaskTemplateTabs\"></div>\r\n</div>\r\n\r\n<ul id=\"taskTemplateList\" class=\"clearFix\">\r\n</ul>");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
