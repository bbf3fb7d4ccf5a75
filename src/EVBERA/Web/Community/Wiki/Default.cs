/*
 * Serves the wiki's main URL in a mode chosen from the request: a category listing, a file view or
 * editor, a page editor, or a page view. Page_Load hides every panel, then shows only those of the
 * chosen mode and sets WikiPageName through SetTitle. The view and edit controls call back into
 * the handlers here once they load their page or file, and these fill in credits, actions,
 * comments, following and delete rights. Save, cancel and delete post back to this page and end in
 * a redirect, so the next request shows the result.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Community.Wiki.Common;
using EVBERA.Web.Studio.UserControls.Common.Comments;
using EVBERA.Web.UserControls.Wiki;
using EVBERA.Web.UserControls.Wiki.Resources;
using EVBERA.Web.UserControls.Wiki.UC;
using WikiPage = EVBERA.Web.UserControls.Wiki.Data.Page;
using WikiFile = EVBERA.Web.UserControls.Wiki.Data.File;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>
    /// The wiki's main page: a page (?page=NAME, else the main page; ?ver=N an old version), its
    /// editor (&amp;action=edit, or ?action=New for a new page), a file (?file=NAME) and its editor,
    /// or the pages of a category (?cat=NAME).
    /// </summary>
    public class _Default : WikiBasePage
    {
        /// <summary>
        /// The number of columns that BindCategory spreads the letter groups over.
        /// </summary>
        private const int CategoryColumns = 3;

        protected Literal SubscribeLinkBlock;
        protected System.Web.UI.WebControls.PlaceHolder WikiSideHolder;
        protected Panel PrintHeader;
        protected ViewPage wikiViewPage;
        protected ViewFile wikiViewFile;
        protected Label txtPageEmptyLabel;
        protected Panel pPageIsNotExists;
        protected Panel pView;
        protected Literal ActionPanel;
        protected EditPage wikiEditPage;
        protected EditFile wikiEditFile;
        protected LinkButton cmdSave;
        protected HyperLink hlPreview;
        protected LinkButton cmdCancel;
        protected Panel pEditButtons;
        protected Literal litAuthorInfo;
        protected Literal litVersionSeparator;
        protected LinkButton cmdDelete;
        protected Literal litVersionSeparatorDel;
        protected HyperLink hlVersionPage;
        protected Panel pCredits;
        protected Repeater rptCategoryPageList;
        protected System.Web.UI.WebControls.PlaceHolder phCategoryResult;
        protected CommentsList commentList;

        /// <summary>
        /// The ?file= value. When it is set, ViewUrl, OnPageEmpty, the loaded handler, save and
        /// delete all take their file branch.
        /// </summary>
        private string _fileName;

        /// <summary>
        /// The name shown in the title and used for links. SetTitle sets it, and cmdSave_Click
        /// overwrites it with the saved page's name.
        /// </summary>
        public string WikiPageName { get; set; }

        protected string PrintPageNameEncoded
        {
            get { return HttpUtility.HtmlEncode(WikiPageName); }
        }

        private static bool IsOutsider
        {
            get { return CommunitySecurity.IsOutsider(); }
        }

        /// <summary>
        /// Admins may delete anything; other users may delete only what they created.
        /// </summary>
        private bool CanDelete(string creatorId)
        {
            var user = CoreContext.CurrentUser;
            return user.IsAdmin || user.ID == creatorId;
        }

        /// <summary>
        /// Runs on every request, postbacks included, so the mode is chosen again before the Click
        /// handlers run.
        /// </summary>
        protected void Page_Load(object sender, EventArgs e)
        {
            // Lower-cased so that ?action=New and ?action=new both match.
            var action = (Request["action"] ?? string.Empty).ToLowerInvariant();
            // Outsiders always get a view mode, even with action=edit or new.
            var editing = !IsOutsider && (action == "edit" || action == "new");
            _fileName = Request["file"];
            // Everything starts hidden; each branch below turns on only its own controls.
            wikiViewPage.Visible = wikiViewFile.Visible = wikiEditPage.Visible = wikiEditFile.Visible = false;
            pEditButtons.Visible = pPageIsNotExists.Visible = phCategoryResult.Visible = pCredits.Visible = false;
            cmdSave.Text = WikiResource.cmdSave;
            cmdCancel.Text = WikiResource.cmdCancel;
            hlPreview.Text = WikiResource.cmdPreview;

            // The checks run in this order, so cat wins over file, and file wins over editing or
            // viewing a page.
            if (Request["cat"] != null)
            {
                pView.Visible = false;
                phCategoryResult.Visible = true;
                SetTitle(string.Format(WikiResource.wikiCategoryTitle, Request["cat"]));
                BindCategory(Request["cat"]);
            }
            else if (_fileName != null)
            {
                SetTitle(_fileName);
                if (editing)
                {
                    pView.Visible = false;
                    wikiEditFile.Visible = pEditButtons.Visible = true;
                    // Files have no preview.
                    hlPreview.Visible = false;
                    wikiEditFile.FileName = _fileName;
                }
                else
                {
                    wikiViewFile.Visible = true;
                    wikiViewFile.FileName = _fileName;
                }
            }
            else if (editing)
            {
                pView.Visible = false;
                wikiEditPage.Visible = pEditButtons.Visible = true;
                // IsNew is set before PageName because the name depends on it.
                wikiEditPage.IsNew = action == "new";
                // A new page starts without a name; an edited page takes ?page=, or the main page
                // if it is absent.
                wikiEditPage.PageName = wikiEditPage.IsNew ? null : RequestedPageName;
                hlPreview.NavigateUrl = wikiEditPage.PreviewScript;
                SetTitle(wikiEditPage.IsNew ? WikiResource.wikiNewPage : RequestedPageName);
            }
            else
            {
                int version;
                wikiViewPage.Visible = true;
                wikiViewPage.PageName = RequestedPageName;
                // A missing or non-numeric ver gives 0.
                wikiViewPage.Version = int.TryParse(Request["ver"], out version) ? version : 0;
                SetTitle(RequestedPageName);
            }
        }

        private void SetTitle(string name)
        {
            WikiPageName = name;
            Title = HttpUtility.HtmlEncode(name);
        }

        /// <summary>
        /// For a file, the view URL is built from the file name; otherwise it is WikiMarkup.PageUrl
        /// of the current page name.
        /// </summary>
        private string ViewUrl
        {
            get { return _fileName != null ? "Default.aspx?file=" + HttpUtility.UrlEncode(_fileName) : WikiMarkup.PageUrl(WikiPageName); }
        }

        /// <summary>
        /// Called when the page or file to be shown does not exist.
        /// </summary>
        protected void OnPageEmpty(object sender, EventArgs e)
        {
            pPageIsNotExists.Visible = true;
            txtPageEmptyLabel.Text = HttpUtility.HtmlEncode(_fileName != null ? WikiResource.wikiFileNotExists : WikiResource.wikiPageNotExists);
            // The create link is offered only for pages, not files, and not to outsiders. The
            // message text is HTML-encoded, and the appended link is markup.
            if (_fileName == null && !IsOutsider)
                txtPageEmptyLabel.Text += string.Format(" <a class=\"linkMedium\" href=\"{0}\">{1}</a>",
                    HttpUtility.HtmlAttributeEncode(WikiMarkup.PageUrl(WikiPageName) + "&action=edit"), WikiResource.wikiCreatePage);
        }

        protected void On_PublishVersionInfo(object sender, VersionEventArgs e)
        {
            pCredits.Visible = true;
            litAuthorInfo.Text = string.Format(WikiResource.wikiVersionInfo, e.Version, GetAuthorName(e.UserID), GetDateString(e.Date));
            // The current-version link appears only for the page viewer and only when an older
            // version is shown, for example version 3 of a page now at 5.
            if (sender == wikiViewPage && e.Version < WikiPage.Get(WikiPageName).Version)
            {
                litVersionSeparator.Visible = hlVersionPage.Visible = true;
                hlVersionPage.Text = WikiResource.wikiCurrentVersion;
                hlVersionPage.NavigateUrl = WikiMarkup.PageUrl(WikiPageName);
            }
        }

        /// <summary>A page or file loaded for viewing: title, actions, comments, following.</summary>
        protected void wikiViewPage_WikiPageLoaded(bool isNew, string pageName)
        {
            // pageName is a file name when _fileName is set.
            SetTitle(pageName);
            string creator;
            if (_fileName == null)
            {
                creator = WikiPage.Creator(pageName);
                if (!IsOutsider)
                    ActionPanel.Text = string.Format("<div class=\"wikiActions\"><a class=\"linkMedium\" href=\"{0}\">{1}</a> <a class=\"linkMedium\" href=\"PageHistoryList.aspx?page={2}\">{3}</a></div>",
                        HttpUtility.HtmlAttributeEncode(WikiMarkup.PageUrl(pageName) + "&action=edit"), WikiResource.cmdEdit, HttpUtility.UrlEncode(pageName), WikiResource.cmdHistory);
                commentList.Visible = true;
                commentList.ObjectID = SubscriptionId(pageName);
                commentList.ObjectTitle = pageName;
                // Comments and following share the id wiki/page/NAME, the same id that
                // NotifyNewVersion notifies. A follow-toggle request redirects inside RenderLink.
                Subscriptions.RenderLink(SubscribeLinkBlock, SubscriptionId(pageName));
            }
            else
            {
                // For a file, the creator is the stored file's UserID.
                creator = WikiFile.Get(pageName).UserID;
                if (!IsOutsider)
                    ActionPanel.Text = string.Format("<div class=\"wikiActions\"><a class=\"linkMedium\" href=\"Default.aspx?file={0}&amp;action=edit\">{1}</a></div>",
                        HttpUtility.UrlEncode(pageName), WikiResource.cmdEdit);
            }
            // Users who are neither admins nor the creator get no delete link text;
            // cmdDelete_Click checks the same rule again on postback.
            if (CanDelete(creator))
            {
                cmdDelete.Text = WikiResource.cmdDelete;
                cmdDelete.CssClass = "linkMedium";
                // The confirm text is wrapped in double quotes; returning false cancels the
                // postback.
                cmdDelete.OnClientClick = string.Format("javascript:return confirm(\"{0}\");", WikiResource.cfmDelete);
                litVersionSeparatorDel.Visible = true;
            }
        }

        protected void wikiEditPage_WikiPageLoaded(bool isNew, string pageName)
        {
            // A new page has no name yet, so the title set in Page_Load stays.
            if (!isNew) SetTitle(pageName);
        }

        protected void wikiEditPage_SaveNewCategoriesAdded(object sender, List<string> categories, string pageName)
        {
            WikiPage.SaveCategories(pageName, categories);
        }

        protected void wikiEditPage_SetNewFCKMode(bool isWysiwygDefault)
        {
            // Remembers the chosen editor mode for the rest of this session.
            Session["WikiEditorWysiwyg"] = isWysiwygDefault;
        }

        protected string wikiEditPage_GetUserFriendlySizeFormat(long size)
        {
            return GetFileLengthToString(size);
        }

        protected void cmdSave_Click(object sender, EventArgs e)
        {
            // Outsiders never get the editor, and a save posted by one is ignored.
            if (IsOutsider) return;
            if (_fileName != null)
            {
                // A failed save returns without redirecting, so the editor renders again.
                if (!wikiEditFile.Save(CoreContext.CurrentUser.ID)) return;
            }
            else
            {
                if (!wikiEditPage.Save(CoreContext.CurrentUser.ID)) return;
                // Followers are notified only when the editor reports a saved page.
                if (wikiEditPage.SavedPage != null) NotifyNewVersion(wikiEditPage.SavedPage);
                // Taking the name from the editor lets a new page redirect to its own URL rather
                // than the main page.
                WikiPageName = wikiEditPage.PageName;
            }
            Response.Redirect(ViewUrl, true);
        }

        protected void cmdCancel_Click(object sender, EventArgs e)
        {
            // Cancelling a new page goes to the main page because there is no page yet to view.
            Response.Redirect(wikiEditPage.IsNew ? "Default.aspx" : ViewUrl, true);
        }

        protected void cmdDelete_Click(object sender, EventArgs e)
        {
            if (_fileName != null)
            {
                var file = WikiFile.Get(_fileName);
                // Delete rights are checked again on the server.
                if (file == null || !CanDelete(file.UserID)) return;
                WikiFile.Delete(file);
                // The redirect ends the request, so the page branch below never runs for a file.
                Response.Redirect("ListFiles.aspx", true);
            }
            // For a page, it must exist, and the user must be an admin or its creator.
            if (!WikiPage.Exists(WikiPageName) || !CanDelete(WikiPage.Creator(WikiPageName))) return;
            WikiPage.Delete(WikiPageName);
            Response.Redirect("Default.aspx", true);
        }

        /// <summary>A category's pages, grouped by first letter, the groups spread over the columns.</summary>
        private void BindCategory(string category)
        {
            // Pages are grouped by their upper-cased first letter, with the groups in the order
            // they first appear in the category's list.
            var groups = WikiPage.InCategory(category)
                .GroupBy(p => p.PageName.Substring(0, 1).ToUpperInvariant())
                .Select(g => new PageDictionary { HeadName = g.Key, Pages = g.ToList() }).ToList();
            // Groups per column is a rounded-up division: 7 groups give (7 + 2) / 3 = 3 per
            // column, then (7 + 2) / 3 = 3 columns holding 3, 3 and 1 groups. Max keeps it at
            // least 1, so with no groups the range is empty and the repeater binds nothing.
            var perColumn = Math.Max(1, (groups.Count + CategoryColumns - 1) / CategoryColumns);
            rptCategoryPageList.DataSource = Enumerable.Range(0, (groups.Count + perColumn - 1) / perColumn)
                .Select(i => groups.Skip(i * perColumn).Take(perColumn).ToList()).ToList();
            rptCategoryPageList.DataBind();
        }

        /// <summary>
        /// Attribute-encoded because the URL goes into an href.
        /// </summary>
        protected string GetPageViewLink(WikiPage page)
        {
            return HttpUtility.HtmlAttributeEncode(WikiMarkup.PageUrl(page.PageName));
        }
    }
}
