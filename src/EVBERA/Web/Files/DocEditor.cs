/*
 * Opens a file in the document editing service. OnLoad finds the file and the user's access to it.
 * RenderCustomScript then writes either an error message or a script that creates the editor from
 * a JSON configuration. That configuration gives the service the file's download URL, its key and
 * the handler's track action, which later receives the saved document.
 */
using System;
using System.Configuration;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.UI.HtmlControls;
using EVBERA.Core;
using EVBERA.Web.Core.Files;
using EVBERA.Web.Files.Classes;
using EVBERA.Web.Files.Resources;
using EVBERA.Web.Studio.Controls.Common;
using EVBERA.Web.Studio.Utility;
using Newtonsoft.Json;

namespace EVBERA.Web.Files
{
    /// <summary>
    /// DocEditor.aspx?fileid=ID: opens the file in the document editing service (setting
    /// DocServiceUrl, or the environment variable EVBERA_DOCSERVICE_URL), in edit mode when the
    /// user may edit it and the type is editable, else in view mode.
    /// </summary>
    public class DocEditor : EVBERA.Web.Studio.MainPage
    {
        protected HtmlForm form1;
        protected InlineScript InlineScripts;

        /// <summary>
        /// Both fields are set in OnLoad, and DocumentType and RenderCustomScript read them, so
        /// both rely on OnLoad having run. _access is null when the user may not open the file.
        /// </summary>
        private Entry _file;
        private string _access;

        public static string DocServiceUrl
        {
            // The environment variable wins over the web.config setting when both are set.
            get { return Environment.GetEnvironmentVariable("EVBERA_DOCSERVICE_URL") ?? ConfigurationManager.AppSettings["DocServiceUrl"]; }
        }

        protected string DocServiceApiUrl
        {
            // Trailing slashes are trimmed so that exactly one slash joins the base address and
            // api.js.
            get { return DocServiceUrl.TrimEnd('/') + "/api.js"; }
        }

        protected bool IsMobile
        {
            // A missing user agent counts as desktop.
            get { return Regex.IsMatch(Request.UserAgent ?? "", "Mobile|Android|iPhone|iPad", RegexOptions.IgnoreCase); }
        }

        protected string DocumentType
        {
            get
            {
                var type = FileUtility.GetFileTypeByFileName(_file == null ? null : _file.Title);
                // Anything that is not a spreadsheet or a presentation, including no file at all,
                // opens as a text document.
                return type == FileType.Spreadsheet ? "spreadsheet" : type == FileType.Presentation ? "presentation" : "text";
            }
        }

        protected string Favicon
        {
            get { return ResolveUrl("~/Products/Files/images/" + DocumentType + ".svg"); }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            long id;
            long.TryParse(Request["fileid"], out id);
            _file = FileStore.GetFile(id);
            _access = FileStore.GetAccess(_file, CoreContext.CurrentUser.ID);
            // The title is set only when the user may open the file, so a file without access does
            // not reveal its name.
            if (_access != null) Title = HttpUtility.HtmlEncode(_file.Title);
        }

        protected string RenderCustomScript()
        {
            // No access takes precedence: the not-found message is shown before the
            // unsupported-format one.
            if (_access == null || !FileUtility.CanWebView(_file.Title))
                return "<div class=\"error-message\">" + HttpUtility.HtmlEncode(_access == null ? FilesUCResource.ErrorFileNotFound : FilesUCResource.ErrorFormatNotSupported) + "</div>";
            var user = CoreContext.CurrentUser;
            // Edit mode needs both edit access and an editable type; read access or a view-only
            // type opens the viewer. callbackUrl is absolute because the editing service calls it
            // from outside the site.
            var config = new
            {
                type = IsMobile ? "mobile" : "desktop",
                documentType = DocumentType,
                document = new
                {
                    title = _file.Title,
                    url = FilesHandler.DownloadUrl(_file.ID),
                    fileType = FileUtility.GetFileExtension(_file.Title).TrimStart('.'),
                    key = _file.Key,
                },
                editorConfig = new
                {
                    mode = _access == FileStore.AccessEdit && FileUtility.CanWebEdit(_file.Title) ? "edit" : "view",
                    callbackUrl = CommonLinkUtility.GetFullAbsolutePath(FilesHandler.Path + "?action=track&fileid=" + _file.ID),
                    user = new { id = user.ID, name = user.DisplayName },
                },
            };
            // Escaping "</" keeps a title containing "</script>" from closing the script block
            // early.
            return "<script type=\"text/javascript\">\nwindow.addEventListener(\"load\", function () {\n    window.docEditor = new DocsAPI.DocEditor(\"iframeEditor\", "
                + JsonConvert.SerializeObject(config).Replace("</", "<\\/") + ");\n});\n</script>";
        }
    }
}
