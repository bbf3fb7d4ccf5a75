/*
 * Shows the requested page's versions in a repeater with view links, authors and dates, and
 * handles reverting and comparing. The repeater is bound only on the first load. On a postback its
 * items, including each row's radio buttons, come back from view state, which is where
 * cmdDiff_Click reads the checked versions. Reverting saves an old body as a new version and
 * redirects to the page. Comparing redirects to Diff.aspx with both version numbers.
 */
using System;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Community.Wiki.Common;
using EVBERA.Web.UserControls.Wiki;
using EVBERA.Web.UserControls.Wiki.Resources;
using WikiPage = EVBERA.Web.UserControls.Wiki.Data.Page;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>The versions of a page (?page=NAME), newest first: view, revert, compare two.</summary>
    public class PageHistoryList : WikiBasePage
    {
        protected Repeater rptPageHistory;
        protected LinkButton cmdDiff;

        protected string WikiPageIn
        {
            get { return WikiResource.wikiHistoryOf; }
        }

        protected string WikiPageURL
        {
            // Attribute-encoded because it is written into an href.
            get { return HttpUtility.HtmlAttributeEncode(WikiMarkup.PageUrl(WikiPageTitle)); }
        }

        protected string WikiPageTitle
        {
            get { return RequestedPageName; }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Title = HttpUtility.HtmlEncode(WikiPageTitle);
            cmdDiff.Text = WikiResource.cmdDiff;
            // Skipping the rebind on a postback keeps the user's radio button choices for
            // cmdDiff_Click.
            if (IsPostBack) return;
            var history = WikiPage.History(WikiPageTitle);
            // A comparison needs at least two versions, so the button is hidden otherwise.
            cmdDiff.Visible = history.Count > 1;
            rptPageHistory.DataSource = history;
            rptPageHistory.DataBind();
        }

        protected string GetPageViewLink(WikiPage page)
        {
            // For version 3 this gives the page URL followed by &ver=3.
            return WikiMarkup.PageUrl(page.PageName) + "&ver=" + page.Version;
        }

        protected string GetDate(WikiPage page)
        {
            return GetDateString(page.Date);
        }

        protected string GetAuthor(WikiPage page)
        {
            return GetAuthorName(page.UserID);
        }

        /// <summary>Saves the version named by the button's CommandName as the page's newest.</summary>
        protected void cmdRevert_Click(object sender, EventArgs e)
        {
            // Outsiders cannot revert, and the request ends without any change.
            if (CommunitySecurity.IsOutsider()) return;
            // The CommandName holds the version number; int.Parse throws if it is not numeric.
            var page = WikiPage.Get(WikiPageTitle, int.Parse(((LinkButton)sender).CommandName));
            if (page == null) return;
            // The old body is saved as a new version, so the history keeps every version in
            // between.
            SavePage(page.PageName, page.Body, CoreContext.CurrentUser.ID);
            Response.Redirect(WikiMarkup.PageUrl(page.PageName), true);
        }

        /// <summary>Opens the difference of the versions whose radio buttons are checked.</summary>
        protected void cmdDiff_Click(object sender, EventArgs e)
        {
            // Returns the _Version attribute of the first checked radio button with the given ID
            // across all rows, or null if none is checked.
            Func<string, string> checkedVersion = id => rptPageHistory.Items.Cast<RepeaterItem>()
                .Select(item => (RadioButton)item.FindControl(id)).Where(rb => rb.Checked)
                .Select(rb => rb.Attributes["_Version"]).FirstOrDefault();
            // If a column has no checked button, its value is empty, and Diff.aspx then shows its
            // not-found message because TryParse fails.
            Response.Redirect(string.Format("Diff.aspx?page={0}&ov={1}&nv={2}", HttpUtility.UrlEncode(WikiPageTitle),
                checkedVersion("rbOldDiff"), checkedVersion("rbNewDiff")), true);
        }
    }
}
