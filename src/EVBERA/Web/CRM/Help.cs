/*
 * Builds the CRM help page on load: the title goes into the navigation panel, and each topic
 * becomes an encoded heading and paragraph drawn from the common resources.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.CRM.Resources;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// The CRM help page: a short section each on contacts, deals, calls, tasks and settings.
    /// </summary>
    public class Help : EVBERA.Web.Studio.MainPage
    {
        /// <summary>
        /// Filled only in OnLoad: HelpHolder takes the sections and _navigationPanelContent the
        /// page heading.
        /// </summary>
        protected PlaceHolder HelpHolder;
        protected PlaceHolder _navigationPanelContent;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = CRMCommonResource.Help;
            _navigationPanelContent.Controls.Add(new LiteralControl(
                "<div class=\"page-title\"><h1>" + HttpUtility.HtmlEncode(CRMCommonResource.HelpTitle) + "</h1></div>"));
            // Pairs of heading and body resource strings, shown in this order.
            foreach (var section in new[]
            {
                new[] { CRMCommonResource.Contacts, CRMCommonResource.HelpContacts },
                new[] { CRMCommonResource.Deals, CRMCommonResource.HelpDeals },
                new[] { CRMCommonResource.Calls, CRMCommonResource.HelpCalls },
                new[] { CRMCommonResource.Tasks, CRMCommonResource.HelpTasks },
                new[] { CRMCommonResource.Settings, CRMCommonResource.HelpSettings },
            })
            {
                // Both parts are HTML-encoded, so resource text appears literally and cannot add
                // markup.
                HelpHolder.Controls.Add(new LiteralControl(string.Format(
                    "<div class=\"help-section\"><h2>{0}</h2><p>{1}</p></div>",
                    HttpUtility.HtmlEncode(section[0]), HttpUtility.HtmlEncode(section[1]))));
            }
        }
    }
}
