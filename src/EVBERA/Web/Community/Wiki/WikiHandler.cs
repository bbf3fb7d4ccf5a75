using System.Web;
using EVBERA.Web.UserControls.Wiki;
using WikiFile = EVBERA.Web.UserControls.Wiki.Data.File;

namespace EVBERA.Web.Community.Wiki
{
    /// <summary>
    /// The wiki's handler (WikiHandler.ashx): GET ?file=NAME streams a stored file with its type
    /// and uploaded name (404 for an unknown name); POST markup=... returns it rendered (the
    /// editor's preview).
    /// </summary>
    public class WikiHandler : IHttpHandler
    {
        public bool IsReusable
        {
            get { return true; }
        }

        public void ProcessRequest(HttpContext context)
        {
            var request = context.Request;
            var response = context.Response;
            if (request.HttpMethod == "POST")
            {
                response.ContentType = "text/html";
                response.Write(WikiMarkup.ToHtml(request.Form["markup"]));
                return;
            }
            var file = WikiFile.Get(request.QueryString["file"]);
            if (file == null || !System.IO.File.Exists(file.StoredPath))
            {
                response.StatusCode = 404;
                return;
            }
            response.ContentType = MimeMapping.GetMimeMapping(file.UploadFileName);
            response.AddHeader("Content-Disposition", (ViewFileIsImage(file) ? "inline" : "attachment") + "; filename=\"" + file.UploadFileName.Replace("\"", "") + "\"");
            response.TransmitFile(file.StoredPath);
        }

        private static bool ViewFileIsImage(WikiFile file)
        {
            return UserControls.Wiki.UC.ViewFile.IsImage(file.UploadFileName);
        }
    }
}
