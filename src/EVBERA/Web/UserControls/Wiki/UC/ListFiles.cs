/*
 * Binds every wiki file to a repeater on the first load, showing each row's delete button only to
 * users the file lets delete it. A click re-reads the file, checks that right again, deletes it
 * and rebinds.
 */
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
            var files = Data.File.All();
            rptListFiles.DataSource = files;
            rptListFiles.DataBind();
            foreach (RepeaterItem item in rptListFiles.Items)
                item.FindControl("cmdDeleteFile").Visible = files[item.ItemIndex].CanDelete(CoreContext.CurrentUser);
        }

        public string GetFileLink(string fileName)
        {
            return WikiMarkup.FileUrl(fileName);
        }

        protected void cmdDeleteFile_Click(object sender, EventArgs e)
        {
            // The button's CommandName is read as the file's name; a file already gone gives null
            // and is skipped.
            var file = Data.File.Get(((LinkButton)sender).CommandName);
            if (file != null && file.CanDelete(CoreContext.CurrentUser)) Data.File.Delete(file);
            Bind();
        }
    }
}
