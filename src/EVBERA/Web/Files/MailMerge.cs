/*
 * Shows where a merged document can be saved: a radio list of the user's folders with the first
 * one preselected, and a save link. The link's data attributes give the handler URL and the
 * empty-title message. RequestUrl supplies the source address and RequestFileTitle the suggested
 * title.
 */
using System;
using System.IO;
using System.Text;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Files.Classes;
using EVBERA.Web.Files.Resources;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.Files
{
    /// <summary>
    /// MailMerge.aspx?fileid=ID&amp;url=URL: stores the merged document the editing service made
    /// (at url) in a folder of the user's, under a title made from the file's.
    /// </summary>
    public class MailMerge : EVBERA.Web.Studio.MainPage
    {
        protected PlaceHolder CommonContainerHolder;

        protected string RequestUrl
        {
            // A missing url becomes an empty string.
            get { return Request["url"] ?? ""; }
        }

        protected string RequestFileTitle
        {
            get
            {
                long id;
                long.TryParse(Request["fileid"], out id);
                var file = FileStore.GetFile(id);
                // An unknown or missing file falls back to the default title with a .docx
                // extension.
                var title = file == null ? FilesUCResource.MailMergeDefaultTitle + ".docx" : file.Title;
                // The name without its extension fills MailMergeTitleFormat, and the extension is
                // appended again. For "Report.docx", the format gets "Report" and the result ends
                // in ".docx".
                return string.Format(FilesUCResource.MailMergeTitleFormat, Path.GetFileNameWithoutExtension(title)) + Path.GetExtension(title);
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = FilesUCResource.MailMergeFileTitle;
            var html = new StringBuilder("<div>" + HttpUtility.HtmlEncode(FilesUCResource.MailMergeFolder) + "</div><ul id=\"mailMergeFolders\" class=\"files-choice\">");
            var checkedAttribute = " checked=\"checked\"";
            foreach (var folder in FileStore.GetUserFolders(CoreContext.CurrentUser.ID))
            {
                html.AppendFormat("<li><label><input type=\"radio\" name=\"mailMergeFolder\" value=\"{0}\"{1} /> {2}</label></li>",
                    folder.ID, checkedAttribute, HttpUtility.HtmlEncode(folder.Title));
                // The attribute is cleared after the first folder, so only the first radio button
                // starts checked.
                checkedAttribute = "";
            }
            html.AppendFormat("</ul><a id=\"mailMergeSave\" class=\"button blue\" data-handler=\"{0}\" data-empty=\"{1}\">{2}</a>",
                ResolveUrl(FilesHandler.Path), HttpUtility.HtmlAttributeEncode(FilesUCResource.ErrorEmptyTitle), HttpUtility.HtmlEncode(FilesUCResource.ButtonSave));
            CommonContainerHolder.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
