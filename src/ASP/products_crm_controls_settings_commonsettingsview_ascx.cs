/*
 * Renders the CRM common settings form: two select boxes, one for changing the status of a group
 * of contacts and one for adding tags to a group without asking, plus a Save link. The options of
 * each select come from the base class's ChoiceOptions, given the tenant's stored value for that
 * setting. The tree gets no server child controls, only a render delegate, so the output is
 * exactly the fixed markup and resource text written in the render method.
 */
using EVBERA.Web.CRM.Controls.Settings;

namespace ASP
{
    using System.Web;
    using System.Web.UI;

    /// <summary>
    /// products_crm_controls_settings_commonsettingsview_ascx
    /// </summary>
    public class products_crm_controls_settings_commonsettingsview_ascx : global::EVBERA.Web.CRM.Controls.Settings.CommonSettingsView {

        private static bool __initialized;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_commonsettingsview_ascx() {
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/CommonSettingsView.ascx";
            if ((global::ASP.products_crm_controls_settings_commonsettingsview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_commonsettingsview_ascx.__initialized = true;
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
        /// Casts to the portal's global_asax application class; an application object of another
        /// type throws InvalidCastException.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        /// <summary>
        /// Registering the render delegate is the only step, because this control has no child
        /// controls to add.
        /// </summary>
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_commonsettingsview_ascx __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// Each three-way setting shows its stored choice: ask (no value), always or never.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Each label's for attribute matches its select's id, so clicking the label focuses
            // that select. The ids must stay in step if either one is renamed.
            __w.Write("\r\n\r\n<div id=\"commonSettings\">\r\n    <div class=\"crm-form-row\">\r\n        <label for=\"ChangeContactStatusGroupAuto\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.ChangeContactStatusWithoutAskingSettingsLabel);
            __w.Write("</label>\r\n        <select id=\"ChangeContactStatusGroupAuto\" class=\"comboBox\">");
// ChoiceOptions writes the option elements inside the select, based on the stored
// ChangeContactStatusGroupAuto value.
__w.Write(this.ChoiceOptions(EVBERA.Web.CRM.Classes.Global.TenantSettings.ChangeContactStatusGroupAuto));
            __w.Write("</select>\r\n    </div>\r\n    <div class=\"crm-form-row\">\r\n        <label for=\"AddTagToContactGroupAuto\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.AddTagWithoutAskingSettingsLabel);
            __w.Write("</label>\r\n        <select id=\"AddTagToContactGroupAuto\" class=\"comboBox\">");
// Same pattern for the tag setting, using the stored AddTagToContactGroupAuto value.
__w.Write(this.ChoiceOptions(EVBERA.Web.CRM.Classes.Global.TenantSettings.AddTagToContactGroupAuto));
            // The Save anchor has no href, so clicking it does nothing by itself.
            __w.Write("</select>\r\n    </div>\r\n</div>\r\n<div class=\"middle-button-container\">\r\n    <a id=\"saveCommonSettings\" class=\"button blue middle\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Save);
            __w.Write("</a>\r\n</div>");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
