/*
 * Renders a user control's markup by hand: FrameworkInitialize builds a tree with one placeholder
 * (assigned to EmptyScreenFolder) and registers RenderContent as the render delegate.
 * RenderContent writes the static HTML for the file list, the show-more button and the empty-state
 * container, and renders the placeholder inside that container.
 */
using System.Web;
using System.Web.Profile;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Core.Files;
using EVBERA.Web.Files.Classes;
using EVBERA.Web.Files.Resources;
using EVBERA.Web.Studio.Controls.Common;
using EVBERA.Web.Studio.Utility;
using Newtonsoft.Json.Linq;
using global_asax = ASP.global_asax;


namespace EVBERA.Web.Files.Controls
{
    public partial class ContentList : System.Web.UI.UserControl
    {
        
        protected DefaultProfile Profile
        {
            // A direct cast, so a profile of any other type throws here.
            get { return (DefaultProfile) Context.Profile; }
        }

        protected global_asax ApplicationInstance
        {
            get { return (global_asax) Context.ApplicationInstance; }
        }

        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            // Runs after base initialization, so the placeholder exists before later lifecycle
            // stages.
            BuildControlTree();
        }

        private void BuildControlTree()
        {
            var emptyScreen = new PlaceHolder();
            EmptyScreenFolder = emptyScreen;
            emptyScreen.ID = "EmptyScreenFolder";

            // The placeholder becomes the first child, which RenderContent relies on when it reads
            // Controls[0].
            AddParsedSubObject(emptyScreen);
            // With the delegate set, children are rendered only where RenderContent places them.
            SetRenderMethodDelegate(RenderContent);
        }

        private void RenderContent(HtmlTextWriter writer, Control container)
        {
            writer.Write("\r\n\r\n\r\n<div class=\"folder-row-toparent\">\r\n    <a class=\"to-parent-folder\">\r\n        <span class=\"link up\">...</span>\r\n    </a>\r\n</div>\r\n\r\n\r\n<div id=\"mainContent\">\r\n    <ul id=\"filesMainContent\" class=\"user-select-none\"></ul>\r\n    <div id=\"pageNavigatorHolder\">\r\n        <a class=\"button blue gray\">");
            // The localized caption is written as is, with no HTML encoding.
            writer.Write(FilesUCResource.ShowMore);
            writer.Write("</a>\r\n    </div>\r\n    <div id=\"emptyContainer\">\r\n        ");

            // Puts whatever the placeholder holds inside emptyContainer.
            container.Controls[0].RenderControl(writer);

            writer.Write("\r\n    </div>\r\n</div>\r\n\r\n\r\n<div id=\"entryTooltip\" class=\"studio-action-panel\"></div>\r\n");
        }
    }
}
