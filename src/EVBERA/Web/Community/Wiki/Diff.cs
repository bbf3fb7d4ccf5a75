/*
 * Loads two versions of the requested wiki page from the ov and nv query values and renders their
 * line-by-line difference as HTML list items in litDiff. If either value is missing, non-numeric
 * or not positive, or its version is not found, only an error item is shown. Each line of
 * DiffPlex's inline diff is HTML-encoded and given a class for added, removed or unchanged.
 */
using System;
using System.Text;
using System.Web;
using System.Web.UI.WebControls;
using DiffPlex.DiffBuilder;
using DiffPlex.DiffBuilder.Model;
using EVBERA.Web.Community.Wiki.Common;
using EVBERA.Web.UserControls.Wiki.Resources;
using WikiPage = EVBERA.Web.UserControls.Wiki.Data.Page;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>The line-by-line difference of two versions of a page (?page=NAME&amp;ov=OLD&amp;nv=NEW).</summary>
    public class Diff : WikiBasePage
    {
        protected Literal litDiff;
        protected Panel pDiff;

        protected void Page_Load(object sender, EventArgs e)
        {
            int oldVersion, newVersion;
            // The page name comes from the request, so it is encoded before it becomes the title.
            Title = HttpUtility.HtmlEncode(RequestedPageName);
            // The && short-circuits, so WikiPage.Get runs only for a positive number; ov=0 or
            // ov=abc gives null without a lookup.
            var oldPage = int.TryParse(Request["ov"], out oldVersion) && oldVersion > 0 ? WikiPage.Get(RequestedPageName, oldVersion) : null;
            var newPage = int.TryParse(Request["nv"], out newVersion) && newVersion > 0 ? WikiPage.Get(RequestedPageName, newVersion) : null;
            if (oldPage == null || newPage == null)
            {
                litDiff.Text = string.Format("<li class=\"error-message\">{0}</li>", HttpUtility.HtmlEncode(WikiResource.wikiDiffNotFound));
                return;
            }
            var html = new StringBuilder();
            foreach (var line in InlineDiffBuilder.Diff(oldPage.Body, newPage.Body).Lines)
            {
                // Any change type other than Inserted or Deleted falls to diffUnchanged.
                var css = line.Type == ChangeType.Inserted ? "diffAdded" : line.Type == ChangeType.Deleted ? "diffRemoved" : "diffUnchanged";
                // The text is encoded so page markup shows literally; the trailing &nbsp; keeps an
                // empty line's item from collapsing.
                html.AppendFormat("<li class=\"{0}\">{1}&nbsp;</li>", css, HttpUtility.HtmlEncode(line.Text));
            }
            litDiff.Text = html.ToString();
        }
    }
}
