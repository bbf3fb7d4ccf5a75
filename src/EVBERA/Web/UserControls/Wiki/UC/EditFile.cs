using System;
using System.Web;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Wiki.Common;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>Replaces a wiki file's content with a new upload (the file's next version).</summary>
    public class EditFile : BaseUserControl
    {
        private Data.File _file;

        protected FileUpload fuFile;

        public string FileName { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (!Visible) return;
            _file = Data.File.Get(FileName);
            if (_file != null) RaisePublishVersionInfo(_file.Version, _file.UserID, _file.Date);
        }

        public string GetUploadFileName()
        {
            return _file == null ? string.Empty : _file.UploadFileName;
        }

        public string GetFileLink()
        {
            return _file == null ? string.Empty : string.Format("<a href=\"{0}\">{1}</a>",
                HttpUtility.HtmlAttributeEncode(WikiMarkup.FileUrl(_file.FileName)), HttpUtility.HtmlEncode(_file.FileName));
        }

        /// <summary>Stores the posted file as the file's new version; false when nothing fit was posted.</summary>
        public bool Save(string userId)
        {
            if (_file == null || !WikiBasePage.IsUploadAllowed(fuFile.PostedFile)) return false;
            Data.File.Save(_file.FileName, System.IO.Path.GetFileName(fuFile.PostedFile.FileName), fuFile.PostedFile.InputStream, userId);
            return true;
        }
    }
}
