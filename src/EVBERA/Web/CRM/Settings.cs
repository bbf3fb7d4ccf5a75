/*
 * Builds the CRM settings page. The query's type picks a section; the links to all sections are
 * drawn for everyone, while only admins get the section's view control, the settings style and
 * script, and the description. The four list sections share one view, which is told its list type
 * before it is added. An InlineScript control follows the view in the same holder, and the view
 * registers its start-up call through InlineScript.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.CRM.Core;
using EVBERA.Web.CRM.Controls.Settings;
using EVBERA.Web.CRM.Resources;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// The CRM settings page, Settings.aspx?type=TYPE (admins): the sections' links, the section's
    /// view and a short description of it.
    /// </summary>
    public class Settings : EVBERA.Web.Studio.MainPage
    {
        protected PlaceHolder _navigationPanelContent;
        protected PlaceHolder CommonContainerHolder;
        protected PlaceHolder AdditionalContainerHolder;

        /// <summary>The sections (the first is the default) and their views.</summary>
        private static readonly string[][] Sections =
        {
            new[] { "common", "CommonSettingsView" },
            new[] { "currency", "CurrencySettingsView" },
            new[] { "custom_field", "CustomFieldsView" },
            new[] { "deal_milestone", "DealMilestoneView" },
            new[] { "contact_stage", "ListItemView" },
            new[] { "contact_type", "ListItemView" },
            new[] { "task_category", "ListItemView" },
            new[] { "history_category", "ListItemView" },
            new[] { "tag", "TagSettingsView" },
            new[] { "task_template", "TaskTemplateView" },
            new[] { "web_to_lead", "WebToLeadFormView" },
        };

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // An absent or unknown type falls back to the first section, "common".
            var section = Sections.FirstOrDefault(s => s[0] == Request.QueryString["type"]) ?? Sections[0];
            Title = CRMCommonResource.Settings;
            var html = new StringBuilder("<div class=\"page-title\"><h1>" + HttpUtility.HtmlEncode(CRMCommonResource.Settings) + "</h1></div><ul class=\"settings-navigation\">");
            // The active link is found by reference, since section is one of these same arrays.
            foreach (var item in Sections)
                html.AppendFormat("<li class=\"{0}\"><a href=\"{1}\">{2}</a></li>", item == section ? "active" : "",
                    ResolveUrl("~/Products/CRM/Settings.aspx?type=" + item[0]), HttpUtility.HtmlEncode(SectionText("Section_", item[0])));
            _navigationPanelContent.Controls.Add(new LiteralControl(html.Append("</ul>").ToString()));

            var user = CoreContext.CurrentUser;
            // Non-admins still see the navigation but get only an error in place of the view.
            if (user == null || !user.IsAdmin)
            {
                CommonContainerHolder.Controls.Add(new LiteralControl("<div class=\"error-message\">" + HttpUtility.HtmlEncode(CRMSettingResource.AdminOnly) + "</div>"));
                return;
            }
            // The stylesheet and script go into the page head only for admins, the only case in
            // which a view is loaded.
            Page.Header.Controls.Add(new LiteralControl(string.Format(
                "\n<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n<script type=\"text/javascript\" src=\"{1}\"></script>\n",
                ResolveUrl("~/Products/CRM/css/settings.css"), ResolveUrl("~/Products/CRM/js/settings.js"))));
            // The section's second entry names the .ascx file, e.g. "currency" loads
            // CurrencySettingsView.ascx.
            var view = LoadControl("~/Products/CRM/Controls/Settings/" + section[1] + ".ascx");
            view.ID = "settingsView";
            var listView = view as ListItemView;
            // Must be set before the view's PreRender reads ViewKind; a list section not named
            // here gets HistoryCategory.
            if (listView != null)
                listView.CurrentTypeValue = section[0] == "contact_stage" ? ListType.ContactStatus
                    : section[0] == "contact_type" ? ListType.ContactType
                    : section[0] == "task_category" ? ListType.TaskCategory : ListType.HistoryCategory;
            CommonContainerHolder.Controls.Add(view);
            CommonContainerHolder.Controls.Add(new InlineScript());
            AdditionalContainerHolder.Controls.Add(new LiteralControl("<div class=\"settings-description\">" +
                HttpUtility.HtmlEncode(SectionText("SectionDescription_", section[0])) + "</div>"));
        }

        private static string SectionText(string prefix, string type)
        {
            // Looks up the prefix plus the section key, e.g. "Section_" with "tag" gives
            // "Section_tag"; a missing key gives null, which ends up as empty text.
            return CRMSettingResource.ResourceManager.GetString(prefix + type, CRMSettingResource.Culture);
        }
    }
}
