/*
 * Renders the currency settings panel as one block of HTML, with no server-side child controls.
 * The constructor records the control's virtual path. FrameworkInitialize then installs
 * __Render__control1 as the render delegate, so rendering writes the markup directly. That markup
 * is a header and two drop-down lists, "defaultCurrency" and "currencySelector", built the same
 * way. Each list has a basic group from BasicCurrencyRates and an other group from
 * OtherCurrencyRates. Below them come an add-rate link, an empty rate list container, a help
 * paragraph and Save/Cancel links.
 */
using EVBERA.CRM.Core;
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
    /// products_crm_controls_settings_currencysettingsview_ascx 
    /// </summary>
    public class products_crm_controls_settings_currencysettingsview_ascx : global::EVBERA.Web.CRM.Controls.Settings.CurrencySettingsView {
        
        /// <summary>
        /// Static, so it is shared by every instance in the app domain; the constructor sets it on
        /// the first construction only.
        /// </summary>
        private static bool __initialized;
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_crm_controls_settings_currencysettingsview_ascx() {
            // Ties this instance to its markup file's app-relative path, so relative URLs and
            // template lookups resolve against the Settings controls folder.
            this.AppRelativeVirtualPath = "~/Products/CRM/Controls/Settings/CurrencySettingsView.ascx";
            if ((global::ASP.products_crm_controls_settings_currencysettingsview_ascx.__initialized == false)) {
                global::ASP.products_crm_controls_settings_currencysettingsview_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// A plain cast of the request's profile; if the site configures a profile type that is not
        /// DefaultProfile, reading this throws InvalidCastException.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running HttpApplication to the site's global_asax type, with the same
        /// cast-failure rule as Profile.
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
        private void __BuildControlTree(global::ASP.products_crm_controls_settings_currencysettingsview_ascx __ctrl) {
            // Once a render delegate is set, the control calls this method to write its output
            // instead of rendering its child controls, so all visible content comes from
            // __Render__control1.
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        /// <summary>
        /// Writes the markup strictly top to bottom into the writer; resource strings and currency
        /// fields are written as they are, with no HTML encoding at these points.
        /// </summary>
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // Opens the section header; its text is the localized currency-settings caption
            // written next.
            __w.Write("\r\n\r\n<div class=\"header-base settingsHeader\" style=\"margin-top:5px;\">");
            
            #line 7 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.CurrencySettings);

            
            #line default
            #line hidden
            // Opens the left panel that holds both selectors, the add button and the rate list
            // container.
            __w.Write("</div>\r\n<div id=\"currencySettingsContent\">\r\n    <div class=\"clearFix\">\r\n        <div id=\"currencySettingsPannel\" class=\"float-left\">\r\n            <div class=\"header-base-small headerPanelSmall\">");
            
            #line 10 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.DefaultCurrency);

            
            #line default
            #line hidden
            // Starts the default-currency drop-down; its first option group is labelled with the
            // localized "basic" caption.
            __w.Write(":</div>\r\n            <select id=\"defaultCurrency\" class=\"comboBox\">\r\n                <optgroup label=\"");
            
            #line 12 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Currency_Basic);

            
            #line default
            #line hidden
            __w.Write("\">\r\n                    ");
            
            #line 13 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 // One option per entry in BasicCurrencyRates, in that collection's order; an empty collection
 // leaves the option group empty but still written.
 foreach (CurrencyInfo currencyInfo in BasicCurrencyRates)
                    {

            
            #line default
            #line hidden
            __w.Write("\r\n                    <option value=\"");
            
            #line 15 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
// The option value is the bare abbreviation, so the client reads back codes rather than display
// text.
__w.Write(currencyInfo.Abbreviation);

            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 15 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
// Writes the attribute only when IsSelectedBidCurrency returns true for this abbreviation;
// otherwise an empty string is written and the option is not preselected.
__w.Write(IsSelectedBidCurrency(currencyInfo.Abbreviation) ? "selected=selected" : string.Empty);

            
            #line default
            #line hidden
            __w.Write(">\r\n                        ");
            
            #line 16 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
// Display text joins code and title, e.g. abbreviation "EUR" and title "Euro" give "EUR - Euro".
__w.Write(string.Format(@"{0} - {1}", currencyInfo.Abbreviation, currencyInfo.Title));

            
            #line default
            #line hidden
            __w.Write("</option>\r\n                    ");
            
            #line 17 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 } 
            
            #line default
            #line hidden
            // Closes the basic group and opens the second group, labelled with the localized
            // "other" caption.
            __w.Write("\r\n                </optgroup>\r\n                <optgroup label=\"");
            
            #line 19 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Currency_Other);

            
            #line default
            #line hidden
            __w.Write("\">\r\n                    ");
            
            #line 20 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 // Same option pattern as the basic loop, this time over OtherCurrencyRates.
 foreach (CurrencyInfo currencyInfo in OtherCurrencyRates)
                    {

            
            #line default
            #line hidden
            __w.Write("\r\n                    <option value=\"");
            
            #line 22 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(currencyInfo.Abbreviation);

            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 22 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(IsSelectedBidCurrency(currencyInfo.Abbreviation) ? "selected=selected" : string.Empty);

            
            #line default
            #line hidden
            __w.Write(">\r\n                        ");
            
            #line 22 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(string.Format(@"{0} - {1}", currencyInfo.Abbreviation, currencyInfo.Title));

            
            #line default
            #line hidden
            __w.Write("</option>\r\n                    ");
            
            #line 23 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 } 
            
            #line default
            #line hidden
            // Ends the default-currency list and starts the caption for the exchange-rate
            // selector.
            __w.Write("\r\n                </optgroup>\r\n            </select>\r\n            <div class=\"header-base-small headerPanelSmall\">");
            
            #line 26 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.CurrencyRate);

            
            #line default
            #line hidden
            // Starts the second drop-down, whose id differs from the first list's.
            __w.Write(":</div>\r\n            <select id=\"currencySelector\" class=\"comboBox\">\r\n                <optgroup label=\"");
            
            #line 28 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Currency_Basic);

            
            #line default
            #line hidden
            __w.Write("\">\r\n                    ");
            
            #line 29 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 // Fills this list from the same two collections in the same order, so its options match the
 // default-currency list one for one.
 foreach (CurrencyInfo currencyInfo in BasicCurrencyRates)
                    {

            
            #line default
            #line hidden
            __w.Write("\r\n                    <option value=\"");
            
            #line 31 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(currencyInfo.Abbreviation);

            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 31 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
// Preselection here uses the same IsSelectedBidCurrency check as in the first list.
__w.Write(IsSelectedBidCurrency(currencyInfo.Abbreviation) ? "selected=selected" : string.Empty);

            
            #line default
            #line hidden
            __w.Write(">\r\n                        ");
            
            #line 32 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(string.Format(@"{0} - {1}", currencyInfo.Abbreviation, currencyInfo.Title));

            
            #line default
            #line hidden
            __w.Write("</option>\r\n                    ");
            
            #line 33 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 } 
            
            #line default
            #line hidden
            __w.Write("\r\n                </optgroup>\r\n                <optgroup label=\"");
            
            #line 35 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Currency_Other);

            
            #line default
            #line hidden
            __w.Write("\">\r\n                    ");
            
            #line 36 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 foreach (CurrencyInfo currencyInfo in OtherCurrencyRates)
                    {

            
            #line default
            #line hidden
            __w.Write("\r\n                    <option value=\"");
            
            #line 38 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(currencyInfo.Abbreviation);

            
            #line default
            #line hidden
            __w.Write("\" ");
            
            #line 38 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(IsSelectedBidCurrency(currencyInfo.Abbreviation) ? "selected=selected" : string.Empty);

            
            #line default
            #line hidden
            __w.Write(">\r\n                        ");
            
            #line 38 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(string.Format(@"{0} - {1}", currencyInfo.Abbreviation, currencyInfo.Title));

            
            #line default
            #line hidden
            __w.Write("</option>\r\n                    ");
            
            #line 39 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
 } 
            
            #line default
            #line hidden
            // The add-rate link is written with the "disable" class already set, and no server
            // code removes it.
            __w.Write("\r\n                </optgroup>\r\n            </select>\r\n            <span class=\"splitter-buttons\"></span>\r\n            <a id=\"addCurrencyRate\" class=\"button gray middle disable\">");
            
            #line 43 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMSettingResource.AddCurrencyRate);

            
            #line default
            #line hidden
            // The rate list container is left empty in the server output.
            __w.Write("</a>\r\n            <div id=\"currencyRateList\"></div>\r\n        </div>\r\n        <div class=\"settings-help-block\">\r\n            <p>");
            
            #line 46 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
// The help text is HTML-encoded first and only then formatted, so each {0} becomes a real,
// unencoded line break. For example, "Set rates.{0}Then save." becomes "Set rates.<br/><br/>Then
// save.". A {1} or higher placeholder in the resource makes string.Format throw FormatException.
__w.Write(string.Format(System.StringExtension.HtmlEncode(EVBERA.Web.CRM.Resources.CRMSettingResource.CurrencySettingsHelp), "<br/><br/>"));

            
            #line default
            #line hidden
            // Closes the panels and opens the button bar holding the save link.
            __w.Write("</p>\r\n        </div>\r\n    </div>\r\n    <div class=\"middle-button-container\">\r\n        <a id=\"saveCurrencySettings\" class=\"button blue middle\">\r\n            ");
            
            #line 50 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Save);

            
            #line default
            #line hidden
            __w.Write("\r\n        </a>\r\n        <span class=\"splitter-buttons\"></span>\r\n        <a id=\"cancelCurrencySettings\" class=\"button gray middle\">\r\n            ");
            
            #line 53 "...\Products\CRM\Controls\Settings\CurrencySettingsView.ascx"
__w.Write(EVBERA.Web.CRM.Resources.CRMCommonResource.Cancel);

            
            #line default
            #line hidden
            // Closes the button bar and the outer content container opened after the header.
            __w.Write("\r\n        </a>\r\n    </div>\r\n</div>");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // Runs the base initialization first, then installs the render delegate on this same
            // instance.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}
#pragma warning restore 1591
