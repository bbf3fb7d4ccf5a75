using System;
using System.Collections;
using System.Globalization;
using System.Linq;
using System.Web.UI;
using EVBERA.Web.CRM.Classes;
using EVBERA.Web.CRM.Resources;
using EVBERA.Web.Studio.Controls.Common;
using Newtonsoft.Json;

namespace EVBERA.Web.CRM.Controls.Settings
{
    /// <summary>
    /// Base of the settings views: publishes the view's data in the page for the settings script,
    /// which fills the lists the markup leaves empty.
    /// </summary>
    public class SettingsViewBase : UserControl
    {
        /// <summary>The view's name for the script and the handler.</summary>
        protected virtual string ViewName
        {
            get { return null; }
        }

        protected virtual int ViewKind
        {
            get { return 0; }
        }

        protected override void OnPreRender(EventArgs e)
        {
            base.OnPreRender(e);
            var texts = CRMSettingResource.ResourceManager.GetResourceSet(CultureInfo.InvariantCulture, true, true).Cast<DictionaryEntry>()
                .Where(entry => ((string)entry.Key).StartsWith("Js_")).ToDictionary(entry => ((string)entry.Key).Substring(3), entry => entry.Value);
            texts["OK"] = CRMCommonResource.OK;
            texts["Cancel"] = CRMCommonResource.Cancel;
            var json = new JsonSerializerSettings { StringEscapeHandling = StringEscapeHandling.EscapeHtml };
            InlineScript.Register(string.Format("jq(function () {{ EVBERA.CRM.SettingsPage.init({0}, {1}, {2}, {3}, {4}); }});",
                JsonConvert.SerializeObject(ViewName), ViewKind, JsonConvert.SerializeObject(SettingsData.ViewData(ViewName, ViewKind), json),
                JsonConvert.SerializeObject(ResolveUrl("~/Products/CRM/SettingsHandler.ashx")), JsonConvert.SerializeObject(texts, json)));
        }
    }
}
