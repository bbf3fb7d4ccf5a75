using System;
using System.Web.UI;
using EVBERA.Web.UserControls.Wiki.Data;

namespace EVBERA.Web.UserControls.Wiki
{
    /// <summary>The version a wiki control shows or edits: its number, author and date.</summary>
    public class VersionEventArgs : EventArgs
    {
        public int Version { get; set; }
        public string UserID { get; set; }
        public DateTime Date { get; set; }
    }

    /// <summary>
    /// Base of the wiki controls: they load their page or file and tell the page what they found
    /// through these events (nothing there, the loaded name, the version's credits).
    /// </summary>
    public class BaseUserControl : UserControl
    {
        public delegate void PageEmptyHamdler(object sender, EventArgs e);
        public delegate void PublishVersionInfoHandler(object sender, VersionEventArgs e);
        public delegate void WikiPageLoadedHandler(bool isNew, string pageName);

        public event PageEmptyHamdler PageEmpty;
        public event PublishVersionInfoHandler PublishVersionInfo;
        public event WikiPageLoadedHandler WikiPageLoaded;

        /// <summary>The class of the block that holds wiki content (styled by wiki.css).</summary>
        public string MainWikiClassName
        {
            get { return "wiki"; }
        }

        protected void RaisePageEmpty()
        {
            if (PageEmpty != null) PageEmpty(this, EventArgs.Empty);
        }

        protected void RaiseWikiPageLoaded(bool isNew, string pageName)
        {
            if (WikiPageLoaded != null) WikiPageLoaded(isNew, pageName);
        }

        protected void RaisePublishVersionInfo(int version, string userId, DateTime date)
        {
            if (PublishVersionInfo != null)
                PublishVersionInfo(this, new VersionEventArgs { Version = version, UserID = userId, Date = date });
        }
    }
}
