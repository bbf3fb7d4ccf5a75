/*
 * Renders the deal-milestone settings area as static HTML through one render delegate. It writes
 * two localized description paragraphs, a "create new milestone" button, and an empty milestone
 * list. It then writes an action menu whose edit and delete items call
 * EVBERA.CRM.DealMilestoneView functions. Last comes a colour palette panel of sixteen spans. The
 * constructor sets the virtual path, and FrameworkInitialize attaches the render delegate after
 * base initialization.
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
    /// products_crm_controls_settings_dealmilestoneview_ascx 
    /// </summary>
    public class products_crm_controls_settings_dealmilestoneview_ascx : global::EVBERA.Web.CRM.Controls.Settings.DealMilestoneView {
        
        /// <summary>
        /// Static flag shared across instances; set on first construction.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_dealmilestoneview_ascx() {
            // Marks which markup file this control represents, for resolving relative paths.
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/DealMilestoneView.ascx";
            if ((global::ASP.products_crm_controls_settings_dealmilestoneview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_dealmilestoneview_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request profile to DefaultProfile; another configured profile type throws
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
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_dealmilestoneview_ascx __ctrl) {
            // From here on, rendering this control writes only what __Render__control1 produces.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Writes the first description paragraph's opening tag; the localized text follows.
            __w.Write("\r\n\r\n<p style=\"margin-bottom: 10px;\">");
            
            #line 7 "...\Products\CRM\Controls\Settings\DealMilestoneView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.DescriptionTextDealMilestone);

            
            #line default
            #line hidden
            // The second paragraph takes the edit/delete hint and has a larger bottom margin than
            // the first.
            __w.Write("</p>\r\n<p style=\"margin-bottom: 20px;\">");
            
            #line 8 "...\Products\CRM\Controls\Settings\DealMilestoneView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.DescriptionTextDealMilestoneEditDelete);

            
            #line default
            #line hidden
            // Unlike the custom-fields view, this create button has no display-none class, so it
            // is visible in the output.
            __w.Write("</p>\r\n\r\n<div class=\"clearFix\" style=\"margin-bottom: 8px;\">\r\n    <a id=\"createNewDealMilestone\" class=\"gray button\">\r\n        <span class=\"plus\">");
            
            #line 11 "...\Products\CRM\Controls\Settings\DealMilestoneView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.CreateNewDealMilestoneListButton);

            
            #line default
            #line hidden
            // The list is written empty, and the action menu's dealmilestoneid attribute starts
            // empty.
            __w.Write("</span>\r\n    </a>\r\n</div>\r\n\r\n<ul id=\"dealMilestoneList\">\r\n</ul>\r\n\r\n<div id=\"dealMilestoneActionMenu\" class=\"studio-action-panel\" dealmilestoneid=\"\">\r\n    <ul class=\"dropdown-content\">\r\n        <li><a class=\"dropdown-item\" onclick=\"EVBERA.CRM.DealMilestoneView.showEditDealMilestonePanel();\">");
            
            #line 19 "...\Products\CRM\Controls\Settings\DealMilestoneView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.EditDealMilestone);

            
            #line default
            #line hidden
            // The delete item differs from edit only in the script function and localized text.
            __w.Write("</a></li>\r\n        <li><a class=\"dropdown-item\" onclick=\"EVBERA.CRM.DealMilestoneView.deleteDealMilestone();\">");
            
            #line 20 "...\Products\CRM\Controls\Settings\DealMilestoneView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.DeleteDealMilestone);

            
            #line default
            #line hidden
            // Palette spans run from style1 to style16, and each colorstyle attribute holds the
            // same number as its class suffix, e.g. class "style7" with colorstyle "7".
            __w.Write("</a></li>\r\n    </ul>\r\n</div>\r\n\r\n<div id=\"colorsPanel\" class=\"studio-action-panel colorsPanelSettings\">\r\n    <span class=\"style1\" colorstyle=\"1\"></span><span class=\"style2\" colorstyle=\"2\"></span><span class=\"style3\" colorstyle=\"3\"></span><span class=\"style4\" colorstyle=\"4\"></span><span class=\"style5\" colorstyle=\"5\"></span><span class=\"style6\" colorstyle=\"6\"></span><span class=\"style7\" colorstyle=\"7\"></span><span class=\"style8\" colorstyle=\"8\"></span>\r\n    <span class=\"style9\" colorstyle=\"9\"></span><span class=\"style10\" colorstyle=\"10\"></span><span class=\"style11\" colorstyle=\"11\"></span><span class=\"style12\" colorstyle=\"12\"></span><span class=\"style13\" colorstyle=\"13\"></span><span class=\"style14\" colorstyle=\"14\"></span><span class=\"style15\" colorstyle=\"15\"></span><span class=\"style16\" colorstyle=\"16\"></span>\r\n</div>");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Base initialization must run before the render delegate is attached to this
            // instance.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591
