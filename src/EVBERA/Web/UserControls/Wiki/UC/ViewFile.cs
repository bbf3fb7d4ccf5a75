/*
 * Loads the named wiki file when the control is visible and reports it to the page. A missing file
 * raises PageEmpty; a found one raises WikiPageLoaded and then its version's credits.
 * GetFileRender writes the file as an image, or as a download link with its size. It returns an
 * empty string when nothing was loaded.
 */
using System;
using System.IO;
using System.Linq;
using System.Web;
using EVBERA.Web.Community.Wiki.Common;
using EVBERA.Web.UserControls.Wiki.Resources;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>Shows a wiki file: an image as it is, any other file as a download link with its size.</summary>
    public class ViewFile : BaseUserControl
    {
        private static readonly string[] ImageExtensions = { ".png", ".jpg", ".jpeg", ".gif", ".bmp" };

        private Data.File _file;

        public string FileName { get; set; }

        public static bool IsImage(string fileName)
        {
            // The extension check ignores case, so "Logo.PNG" counts, while a name without an
            // extension gives "" and doesn't.
            return ImageExtensions.Contains((Path.GetExtension(fileName) ?? string.Empty).ToLowerInvariant());
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Visible) return;
            _file = Data.File.Get(FileName);
            if (_file == null)
            {
                RaisePageEmpty();
                return;
            }
            RaiseWikiPageLoaded(false, _file.FileName);
            RaisePublishVersionInfo(_file.Version, _file.UserID, _file.Date);
        }

        public string GetFileRender()
        {
            if (_file == null) return string.Empty;
            var url = HttpUtility.HtmlAttributeEncode(WikiMarkup.FileUrl(_file.FileName));
            // The uploaded file's own name decides the case, since the wiki name need not carry an
            // extension.
            return IsImage(_file.UploadFileName)
                ? string.Format("<img class=\"wikiImage\" src=\"{0}\" alt=\"{1}\" />", url, HttpUtility.HtmlAttributeEncode(_file.FileName))
                : string.Format("<a class=\"wikiFile\" href=\"{0}\">{1}</a> ({2})", url, HttpUtility.HtmlEncode(_file.UploadFileName),
                    WikiBasePage.GetFileLengthToString(_file.FileSize));
        }
    }
}
