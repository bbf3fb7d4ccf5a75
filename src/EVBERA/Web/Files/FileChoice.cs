/*
 * Lists the current user's files, either all of them or only those of one extension. Each file is
 * a link whose data attributes hold its id, title and download URL.
 */
using System;
using System.Linq;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Core.Files;
using EVBERA.Web.Files.Classes;
using EVBERA.Web.Files.Resources;

namespace EVBERA.Web.Files
{
    /// <summary>
    /// FileChoice.aspx?ext=EXT: the user's files of that extension (all without ext); choosing one
    /// sends its id, title and download URL to the window that opened the picker.
    /// </summary>
    public class FileChoice : EVBERA.Web.Studio.MainPage
    {
        protected PlaceHolder CommonContainerHolder;

        protected string RequestExt
        {
            // Whitespace and leading dots are removed, so " .docx" and "docx" ask for the same
            // type.
            get { return (Request["ext"] ?? "").Trim().TrimStart('.'); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = FilesUCResource.FileChoiceTitle;
            var files = FileStore.GetUserFiles(CoreContext.CurrentUser.ID)
                .Where(f => RequestExt == "" || FileUtility.GetFileExtension(f.Title) == "." + RequestExt.ToLowerInvariant()).ToList();
            var html = new StringBuilder("<ul id=\"fileChoiceList\" class=\"files-choice\">");
            foreach (var file in files)
                html.AppendFormat("<li><a class=\"file-choice\" data-id=\"{0}\" data-title=\"{1}\" data-url=\"{2}\">{1}</a></li>",
                    file.ID, HttpUtility.HtmlAttributeEncode(file.Title), HttpUtility.HtmlAttributeEncode(FilesHandler.DownloadUrl(file.ID)));
            html.Append("</ul>");
            // With no matching files the list stays empty and a message follows it.
            if (files.Count == 0) html.AppendFormat("<div class=\"gray-text\">{0}</div>", HttpUtility.HtmlEncode(FilesUCResource.EmptyList));
            CommonContainerHolder.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
