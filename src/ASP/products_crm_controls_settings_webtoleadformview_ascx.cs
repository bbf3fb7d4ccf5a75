/*
 * Renders the web-to-lead form settings panel: checkboxes for the name, email, phone and company
 * fields, a tag container, a return URL box and a read-only code area, each under a heading from
 * the CRM settings resources. All of it is static markup with fixed ids and no server controls or
 * values. The server therefore reads back none of these inputs, and every box starts empty apart
 * from the fixed name checkbox.
 */
using EVBERA.Web.CRM.Controls.Settings;

namespace ASP
{
    using System.Web;
    using System.Web.UI;

    /// <summary>
    /// products_crm_controls_settings_webtoleadformview_ascx
    /// </summary>
    public class products_crm_controls_settings_webtoleadformview_ascx : global::EVBERA.Web.CRM.Controls.Settings.WebToLeadFormView {

        private static bool __initialized;

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_webtoleadformview_ascx() {
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/WebToLeadFormView.ascx";
            if ((global::ASP.products_crm_controls_settings_webtoleadformview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_webtoleadformview_ascx.__initialized = true;
            }
        }

        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }

        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_webtoleadformview_ascx __ctrl) {
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }

        /// <summary>
        /// The name field is always in the form; the tag list starts empty and the settings script writes the form code.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            __w.Write("\r\n\r\n<div id=\"webToLeadFormSettings\">\r\n    <div class=\"header-base-small headerPanelSmall\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.WebToLeadFields);
            // The name box is both checked and disabled, so the user cannot clear it. Because it
            // is disabled, a normal form post would leave it out.
            __w.Write(":</div>\r\n    <div id=\"webToLeadFields\">\r\n        <label><input type=\"checkbox\" value=\"name\" checked=\"checked\" disabled=\"disabled\" /> ");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.FieldName);
            // The checkbox values name, email, phone and company are the field keys each option
            // carries.
            __w.Write("</label>\r\n        <label><input type=\"checkbox\" value=\"email\" /> ");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.FieldEmail);
            __w.Write("</label>\r\n        <label><input type=\"checkbox\" value=\"phone\" /> ");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.FieldPhone);
            __w.Write("</label>\r\n        <label><input type=\"checkbox\" value=\"company\" /> ");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.FieldCompany);
            __w.Write("</label>\r\n    </div>\r\n    <div class=\"header-base-small headerPanelSmall\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.WebToLeadTags);
            __w.Write(":</div>\r\n    <div id=\"webToLeadTags\"></div>\r\n    <div class=\"header-base-small headerPanelSmall\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.WebToLeadReturnUrl);
            // The return URL box is written with no value, so it never shows a saved URL from the
            // server.
            __w.Write(":</div>\r\n    <input type=\"text\" id=\"webToLeadReturnUrl\" class=\"textEdit\" />\r\n    <div class=\"header-base-small headerPanelSmall\">");
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.WebToLeadFormCode);
            // The readonly attribute lets the user select and copy the generated code but not edit
            // it. The box is 12 rows tall and starts empty.
            __w.Write(":</div>\r\n    <textarea id=\"webToLeadFormCode\" readonly=\"readonly\" rows=\"12\"></textarea>\r\n</div>");
        }

        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
