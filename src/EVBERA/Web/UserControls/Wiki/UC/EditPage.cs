using System;
using System.Collections.Generic;
using System.Web.UI.WebControls;
using EVBERA.Web.UserControls.Wiki.Data;
using EVBERA.Web.UserControls.Wiki.Resources;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>
    /// The page editor: the markup of the page's latest version in a text area under the
    /// MiniToolbar (and a name field for a new page); saves a changed body as a new version.
    /// </summary>
    public class EditPage : BaseUserControl
    {
        public delegate void SaveNewCategoriesAddedHandler(object sender, List<string> categories, string pageName);
        public delegate void SetNewFCKModeHandler(bool isWysiwygDefault);
        public delegate string GetUserFriendlySizeFormatHandler(long size);

        public event SaveNewCategoriesAddedHandler SaveNewCategoriesAdded;
        public event SetNewFCKModeHandler SetNewFCKMode;
        public event GetUserFriendlySizeFormatHandler GetUserFriendlySizeFormat;

        protected TextBox txtPageName;
        protected TextBox txtBody;
        protected Label lblError;

        /// <summary>Client ids of the preview block and its content, and the script run when it is filled.</summary>
        public string PreviewContainer { get; set; }
        public string PreviewView { get; set; }
        public string OnPreviewReadyHandler { get; set; }

        /// <summary>The page edited; after a save, the page saved.</summary>
        public string PageName { get; set; }

        /// <summary>A new page: its name is entered in the name field.</summary>
        public bool IsNew { get; set; }

        /// <summary>The version the last save stored, null when the body was unchanged.</summary>
        public Page SavedPage { get; private set; }

        /// <summary>Script for the preview link: renders the text area's markup into PreviewView.</summary>
        public string PreviewScript
        {
            get { return string.Format("javascript:ShowPreview('{0}', '{1}', '{2}', '{3}');", txtBody.ClientID, PreviewContainer, PreviewView, OnPreviewReadyHandler); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Visible) return;
            // The editor has one mode, wiki markup.
            if (SetNewFCKMode != null) SetNewFCKMode(false);
            var page = IsNew ? null : Data.Page.Get(PageName);
            if (page != null)
            {
                if (!IsPostBack) txtBody.Text = page.Body;
                RaisePublishVersionInfo(page.Version, page.UserID, page.Date);
            }
            RaiseWikiPageLoaded(page == null, PageName);
        }

        /// <summary>The largest upload, in the size format the page gives.</summary>
        protected string GetMaxFileSizeString()
        {
            var size = EVBERA.Web.Community.Wiki.Common.WikiBasePage.MaxUploadSize;
            return string.Format(WikiUCResource.editWiki_MaxFileSize, GetUserFriendlySizeFormat != null ? GetUserFriendlySizeFormat(size) : size.ToString());
        }

        /// <summary>
        /// Saves the body as a new version when it changed; false (with a message) when the name
        /// or body is empty or a new page's name is taken.
        /// </summary>
        public bool Save(string userId)
        {
            var name = IsNew ? txtPageName.Text.Trim() : PageName;
            var body = txtBody.Text ?? string.Empty;
            string error = null;
            if (string.IsNullOrEmpty(name)) error = WikiUCResource.editWiki_EmptyName;
            else if (body.Trim().Length == 0) error = WikiUCResource.editWiki_EmptyBody;
            else if (IsNew && Data.Page.Exists(name)) error = WikiUCResource.editWiki_PageExists;
            lblError.Text = error;
            lblError.Visible = error != null;
            if (error != null) return false;
            PageName = name;
            var latest = Data.Page.Get(name);
            SavedPage = latest != null && latest.Body == body ? null : Data.Page.Save(name, body, userId);
            var categories = WikiMarkup.Categories(body);
            if (SavedPage != null && categories.Count > 0 && SaveNewCategoriesAdded != null)
                SaveNewCategoriesAdded(this, categories, name);
            return true;
        }
    }
}
