/*
 * Lists every wiki file in a repeater with a type icon class, view and popup links, author and
 * date, and handles deleting and uploading. Page_Load sets the labels and the empty-screen
 * content, then BindFiles reloads the list on every request but binds the repeater only on the
 * first load. A delete rebinds after its change. An accepted upload redirects to a fresh request,
 * while a refused one sets _uploadError for GetMaxFileUploadString to show. HasFiles reads _files,
 * so BindFiles must have run first, which Page_Load ensures.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Community.Wiki.Common;
using EVBERA.Web.Studio.Controls.Common;
using EVBERA.Web.UserControls.Wiki;
using EVBERA.Web.UserControls.Wiki.Resources;
using EVBERA.Web.UserControls.Wiki.UC;
using WikiFile = EVBERA.Web.UserControls.Wiki.Data.File;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>The wiki's files by name: view, download, delete, upload (a new name or a new version).</summary>
    public class ListFiles : WikiBasePage
    {
        /// <summary>
        /// Keys are lower-case with the dot, matching the lower-cased lookup in
        /// GetFileTypeByFileName; any extension not listed gets ftFile.
        /// </summary>
        private static readonly Dictionary<string, string> TypeClasses = new Dictionary<string, string>
        {
            { ".png", "ftImage" }, { ".jpg", "ftImage" }, { ".jpeg", "ftImage" }, { ".gif", "ftImage" }, { ".bmp", "ftImage" },
            { ".doc", "ftDocument" }, { ".docx", "ftDocument" }, { ".odt", "ftDocument" }, { ".rtf", "ftDocument" },
            { ".xls", "ftSpreadsheet" }, { ".xlsx", "ftSpreadsheet" }, { ".ods", "ftSpreadsheet" }, { ".csv", "ftSpreadsheet" },
            { ".ppt", "ftPresentation" }, { ".pptx", "ftPresentation" }, { ".odp", "ftPresentation" },
            { ".pdf", "ftPdf" }, { ".txt", "ftText" }, { ".zip", "ftArchive" }, { ".rar", "ftArchive" }, { ".7z", "ftArchive" }, { ".gz", "ftArchive" },
        };

        protected Repeater rptFilesList;
        protected PlaceHolder EmptyContent;
        protected FileUpload fuFile;
        protected LinkButton cmdFileUpload;
        protected HyperLink cmdFileUploadCancel;
        protected Container UploadFileContainer;
        /// <summary>
        /// Set only when the repeater is bound; true if the current user may delete at least one
        /// file.
        /// </summary>
        protected bool hasFilesToDelete;

        private List<WikiFile> _files;
        /// <summary>
        /// Null unless an upload was refused during this postback.
        /// </summary>
        private string _uploadError;

        protected bool HasFiles
        {
            // Needs BindFiles to have filled _files first; before that, _files is null.
            get { return _files.Count > 0; }
        }

        protected bool CanUpload
        {
            get { return !CommunitySecurity.IsOutsider(); }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            Title = WikiResource.menu_Files;
            cmdFileUpload.Text = WikiResource.cmdUpload;
            cmdFileUploadCancel.Text = WikiResource.cmdCancel;
            UploadFileContainer.Visible = CanUpload;
            // The add-file button is added only for users who may upload, and it opens the
            // client-side upload box.
            EmptyContent.Controls.Add(new LiteralControl(string.Format("<div class=\"wikiEmpty\">{0}</div>", WikiResource.wikiNoFiles)
                + (CanUpload ? string.Format("<a class=\"button blue\" onclick=\"ShowUploadFileBox();\">{0}</a>", WikiResource.menu_AddNewFile) : "")));
            // On a postback the list is reloaded but not rebound, so the repeater's items come
            // back from view state and the clicked item's button can raise its event.
            BindFiles(!IsPostBack);
        }

        private void BindFiles(bool bind)
        {
            // Loaded even when not binding, so HasFiles works on postbacks.
            _files = WikiFile.All();
            if (!bind) return;
            hasFilesToDelete = _files.Any(CanDeleteTheFile);
            rptFilesList.DataSource = _files;
            rptFilesList.DataBind();
        }

        protected bool CanDeleteTheFile(WikiFile file)
        {
            return file.CanDelete(CoreContext.CurrentUser);
        }

        protected string GetFileTypeClass(WikiFile file)
        {
            string css;
            // GetExtension gives "" for a name without an extension and null for a null name,
            // which ?? covers; "report.PDF" becomes ".pdf" and maps to ftPdf, while "README" gives
            // "" and maps to ftFile.
            return TypeClasses.TryGetValue((Path.GetExtension(file.UploadFileName) ?? string.Empty).ToLowerInvariant(), out css) ? css : "ftFile";
        }

        protected string GetFileName(WikiFile file)
        {
            return HttpUtility.HtmlEncode(file.FileName);
        }

        protected string GetFileViewLink(WikiFile file)
        {
            // URL-encoded so the name survives as a query value; "my file.txt" becomes
            // "my+file.txt".
            return "Default.aspx?file=" + HttpUtility.UrlEncode(file.FileName);
        }

        /// <summary>For an image: opens it in the popup window instead of the file's page.</summary>
        protected string GetFileViewLinkPopUp(WikiFile file)
        {
            // JavaScriptStringEncode keeps a quote in the URL from ending the script string, and
            // "return false" keeps the link from also navigating; for a non-image the empty result
            // leaves the normal link.
            return ViewFile.IsImage(file.UploadFileName)
                ? string.Format("javascript:popitup('{0}'); return false;", HttpUtility.JavaScriptStringEncode(WikiMarkup.FileUrl(file.FileName)))
                : string.Empty;
        }

        protected string GetAuthor(WikiFile file)
        {
            return GetAuthorName(file.UserID);
        }

        protected string GetDate(WikiFile file)
        {
            return GetDateString(file.Date);
        }

        /// <summary>The upload limit, after the message of a refused upload.</summary>
        protected string GetMaxFileUploadString()
        {
            // The error box appears only after a refused upload in this postback; the size limit
            // is always shown.
            return (_uploadError == null ? "" : string.Format("<div class=\"error-message\">{0}</div>", _uploadError))
                + string.Format(WikiResource.wikiMaxUploadSize, GetFileLengthToString(MaxUploadSize));
        }

        protected void cmdDelete_Click(object sender, EventArgs e)
        {
            // The button's CommandName is used as the file name.
            var file = WikiFile.Get(((LinkButton)sender).CommandName);
            // An unknown name or a user without delete rights leaves the file in place without any
            // message.
            if (file != null && CanDeleteTheFile(file)) WikiFile.Delete(file);
            // Rebinding is needed here because Page_Load does not bind on a postback.
            BindFiles(true);
        }

        /// <summary>Stores the upload under its file name; an empty or too large one is refused.</summary>
        protected void cmdFileUpload_Click(object sender, EventArgs e)
        {
            // Checked again on the server, not only by hiding the upload container.
            if (!CanUpload) return;
            if (!IsUploadAllowed(fuFile.PostedFile))
            {
                _uploadError = WikiResource.wikiUploadRefused;
                // Reopens the upload box after the postback so the refusal message is visible.
                ClientScript.RegisterStartupScript(GetType(), "upload", "ShowUploadFileBox();", true);
                return;
            }
            // Keeps only the name part, so a client path such as C:\docs\a.txt is stored as a.txt.
            var name = Path.GetFileName(fuFile.PostedFile.FileName);
            WikiFile.Save(name, name, fuFile.PostedFile.InputStream, CoreContext.CurrentUser.ID);
            // Redirecting after the post makes a browser reload a plain GET; endResponse true
            // stops the rest of the page.
            Response.Redirect("ListFiles.aspx", true);
        }
    }
}
