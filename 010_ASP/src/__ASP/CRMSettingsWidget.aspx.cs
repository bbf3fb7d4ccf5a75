/*
 * Collects parameterless factory methods that each construct one settings control and return it as
 * object. The constructor is private, so the class itself is never instantiated. Every factory is
 * private static and builds a fresh instance on each call, with no caching or shared state.
 */
using EVBERA.Web.CRM.Controls.Settings;

namespace __ASP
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
    /// FastObjectFactory_products_crm_controls_settings
    /// </summary>
    internal class FastObjectFactory_products_crm_controls_settings {
        
        // Methods
        private FastObjectFactory_products_crm_controls_settings() {
        }
        
        /// <summary>
        /// Each call returns a new control instance, typed as object, so the caller must cast it
        /// before use.
        /// </summary>
        private static object Create_ASP_products_crm_controls_settings_tasktemplateview_ascx() {
            return new global::ASP.products_crm_controls_settings_tasktemplateview_ascx();
        }

        private static object Create_ASP_products_crm_controls_settings_tagsettingsview_ascx() {
            return new global::ASP.products_crm_controls_settings_tagsettingsview_ascx();
        }

        private static object Create_ASP_products_crm_controls_settings_dealmilestoneview_ascx() {
            return new global::ASP.products_crm_controls_settings_dealmilestoneview_ascx();
        }

        /// <summary>
        /// Constructing the currency settings control runs its constructor, which sets the
        /// control's virtual path.
        /// </summary>
        private static object Create_ASP_products_crm_controls_settings_currencysettingsview_ascx() {
            return new global::ASP.products_crm_controls_settings_currencysettingsview_ascx();
        }

        /// <summary>
        /// The list item control decides its type-specific markup later, at render time, from
        /// CurrentTypeValue.
        /// </summary>
        private static object Create_ASP_products_crm_controls_settings_listitemview_ascx() {
            return new global::ASP.products_crm_controls_settings_listitemview_ascx();
        }

        private static object Create_ASP_products_crm_controls_settings_webtoleadformview_ascx() {
            return new global::ASP.products_crm_controls_settings_webtoleadformview_ascx();
        }

        private static object Create_ASP_products_crm_controls_settings_customfieldsview_ascx() {
            return new global::ASP.products_crm_controls_settings_customfieldsview_ascx();
        }

        private static object Create_ASP_products_crm_controls_settings_commonsettingsview_ascx() {
            return new global::ASP.products_crm_controls_settings_commonsettingsview_ascx();
        }
    }
}
#pragma warning restore 1591
