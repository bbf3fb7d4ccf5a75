/*
 * Builds the CRM side menu each time a page using this master loads. A fixed list of five page
 * file names, each with its resource title, becomes an unordered list of links. The entry whose
 * file name matches the current page gets the extra active class. The markup goes into
 * SideNavigation as a single literal, so that placeholder has to be bound when OnLoad runs.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.CRM.Resources;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.CRM
{
    /// <summary>
    /// The CRM frame (~/Products/CRM/Masters/BasicTemplate.Master): the CRM navigation in
    /// SideNavigation, the current page marked.
    /// </summary>
    public class BasicTemplate : MasterPage
    {
        protected PlaceHolder SideNavigation;
        protected ContentPlaceHolder BTSidePanel;
        protected ContentPlaceHolder AdditionalColumns;
        protected ContentPlaceHolder BTPageContentWithoutCommonContainer;
        protected ContentPlaceHolder BTPageContent;
        protected Container _commonContainer;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // Only the file name part of the path is compared, and case is ignored. A page in
            // another folder with the same file name, such as Settings.aspx, would also be marked
            // active.
            var current = VirtualPathUtility.GetFileName(Page.AppRelativeVirtualPath);
            var html = new StringBuilder("<ul class=\"side-navigation crm-navigation\">");
            foreach (var item in new[]
            {
                new[] { "Default.aspx", CRMCommonResource.Contacts },
                new[] { "Deals.aspx", CRMCommonResource.Deals },
                new[] { "Calls.aspx", CRMCommonResource.Calls },
                new[] { "Settings.aspx", CRMCommonResource.Settings },
                new[] { "Help.aspx", CRMCommonResource.Help },
            })
            {
                // Link targets are resolved under ~/Products/CRM/, and the titles are HTML-encoded
                // because they come from resources.
                html.AppendFormat("<li class=\"menu-item{0}\"><a href=\"{1}\">{2}</a></li>",
                    string.Equals(item[0], current, StringComparison.OrdinalIgnoreCase) ? " active" : "",
                    ResolveUrl("~/Products/CRM/" + item[0]), HttpUtility.HtmlEncode(item[1]));
            }
            html.Append("</ul>");
            SideNavigation.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
