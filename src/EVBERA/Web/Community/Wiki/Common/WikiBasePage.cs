using System;
using System.Configuration;
using System.Globalization;
using System.Web;
using EVBERA.Core;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Studio;
using EVBERA.Web.UserControls.Wiki;
using EVBERA.Web.UserControls.Wiki.Resources;
using WikiPage = EVBERA.Web.UserControls.Wiki.Data.Page;

namespace EVBERA.Web.Community.Wiki.Common
{
    /// <summary>Base of the wiki's pages: names, links, sizes and notices they share.</summary>
    public class WikiBasePage : MainPage
    {
        /// <summary>The page Default.aspx shows without ?page=.</summary>
        public static string MainPageName
        {
            get { return WikiResource.MainPageName; }
        }

        /// <summary>The largest upload in bytes (setting WikiMaxUploadSize).</summary>
        public static long MaxUploadSize
        {
            get
            {
                long size;
                return long.TryParse(ConfigurationManager.AppSettings["WikiMaxUploadSize"], out size) ? size : 5 * 1024 * 1024;
            }
        }

        /// <summary>"12 bytes", "1.2 KB", "3.4 MB".</summary>
        public static string GetFileLengthToString(long length)
        {
            if (length < 1024) return string.Format(WikiResource.FileSizeBytes, length);
            if (length < 1024 * 1024) return string.Format(WikiResource.FileSizeKB, (length / 1024.0).ToString("0.#", CultureInfo.InvariantCulture));
            return string.Format(WikiResource.FileSizeMB, (length / (1024.0 * 1024)).ToString("0.#", CultureInfo.InvariantCulture));
        }

        /// <summary>A posted file that is not empty and not larger than MaxUploadSize.</summary>
        public static bool IsUploadAllowed(HttpPostedFile file)
        {
            return file != null && file.ContentLength > 0 && file.ContentLength <= MaxUploadSize;
        }

        /// <summary>The page named by ?page=, else the main page.</summary>
        protected string RequestedPageName
        {
            get { return string.IsNullOrEmpty(Request["page"]) ? MainPageName : Request["page"]; }
        }

        protected static string SubscriptionId(string pageName)
        {
            return "wiki/page/" + pageName;
        }

        protected static string GetAuthorName(string userId)
        {
            return HttpUtility.HtmlEncode(CoreContext.GetUserName(userId));
        }

        protected static string GetDateString(DateTime date)
        {
            return date.ToString("g");
        }

        /// <summary>Tells the page's followers of its new version.</summary>
        protected static void NotifyNewVersion(WikiPage page)
        {
            Subscriptions.Notify(SubscriptionId(page.PageName), page.UserID, string.Format(WikiResource.wikiNewVersionSubject, page.PageName),
                page.Body, WikiMarkup.PageUrl(page.PageName));
        }

        /// <summary>Saves a page's body as its next version with the categories it declares, and notifies.</summary>
        protected static WikiPage SavePage(string name, string body, string userId)
        {
            var page = WikiPage.Save(name, body, userId);
            WikiPage.SaveCategories(name, WikiMarkup.Categories(body));
            NotifyNewVersion(page);
            return page;
        }
    }
}
