using System;
using System.Web.UI.WebControls;
using EVBERA.Core;

namespace EVBERA.Web.UserControls.Wiki.UC
{
    /// <summary>The wiki files a page can link to, each deletable by its uploader and admins.</summary>
    public class ListFiles : BaseUserControl
    {
        protected Repeater rptListFiles;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            if (Visible && !IsPostBack) Bind();
        }

        private void Bind()
        {
            rptListFiles.DataSource = Data.File.All();
            rptListFiles.DataBind();
        }

        public string GetFileLink(string fileName)
        {
            return WikiMarkup.FileUrl(fileName);
        }

        protected void cmdDeleteFile_Click(object sender, EventArgs e)
        {
            var file = Data.File.Get(((LinkButton)sender).CommandName);
            var user = CoreContext.CurrentUser;
            if (file != null && (user.IsAdmin || user.ID == file.UserID)) Data.File.Delete(file);
            Bind();
        }
    }
}
