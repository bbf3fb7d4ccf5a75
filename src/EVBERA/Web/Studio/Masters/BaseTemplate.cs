/*
 * Adds the portal stylesheet and three scripts to the page head on init, with their paths resolved
 * from the application root. It also gives the markup the signed-in user's display name, or an
 * empty string when nobody is signed in.
 */
using System;
using System.Web;
using System.Web.UI;
using EVBERA.Core;

namespace EVBERA.Web.Studio.Masters
{
    /// <summary>
    /// The portal frame (~/Masters/BaseTemplate.master): page head, top bar, and the form around
    /// the SidePanel, AdditionalColumns and PageContent regions.
    /// </summary>
    public class BaseTemplate : MasterPage
    {
        protected string CurrentUserName
        {
            get
            {
                var user = CoreContext.CurrentUser;
                return user == null ? string.Empty : user.DisplayName;
            }
        }

        protected override void OnInit(EventArgs e)
        {
            base.OnInit(e);
            // Only a head marked runat=server can be reached here; without one, nothing is added.
            if (Page.Header == null) return;
            // jQuery is written first, so blockUI (a jQuery plugin) and the common script after it
            // can use it.
            Page.Header.Controls.Add(new LiteralControl(string.Format(
                "\n<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />" +
                "\n<script type=\"text/javascript\" src=\"{1}\"></script>" +
                "\n<script type=\"text/javascript\" src=\"{2}\"></script>" +
                "\n<script type=\"text/javascript\" src=\"{3}\"></script>\n",
                ResolveUrl("~/css/portal.css"), ResolveUrl("~/js/lib/jquery.min.js"),
                ResolveUrl("~/js/lib/jquery.blockUI.js"), ResolveUrl("~/js/common.js"))));
        }
    }
}
