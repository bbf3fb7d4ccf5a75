using System;
using System.Web.UI;

namespace EVBERA.Web.Files.Masters
{
    /// <summary>
    /// The Files frame (~/Products/Files/Masters/BasicTemplate.Master): the Files side links and
    /// BTPageContent; adds the module's style sheet and script to the page head.
    /// </summary>
    public class BasicTemplate : MasterPage
    {
        /// <summary>The side link marked: "Shared with me" for ?folder=shared, else "My documents".</summary>
        protected bool SharedSection
        {
            get { return Request["folder"] == EVBERA.Web.Files.Classes.FilesHandler.SharedFolder; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Page.Header.Controls.Add(new LiteralControl(string.Format(
                "<link rel=\"stylesheet\" type=\"text/css\" href=\"{0}\" />\n<script type=\"text/javascript\" src=\"{1}\"></script>\n",
                ResolveUrl("~/Products/Files/css/files.css"), ResolveUrl("~/Products/Files/js/files.js"))));
        }
    }
}
