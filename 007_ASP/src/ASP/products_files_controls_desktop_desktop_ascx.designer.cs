using System.Globalization;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using EVBERA.Web.Files.Resources;
using EVBERA.Web.Studio.Controls.Common;
using EVBERA.Web.Studio.Utility;

namespace ASP
{
    public class products_files_controls_desktop_desktop_ascx : global::EVBERA.Web.Files.Controls.Desktop {
        public products_files_controls_desktop_desktop_ascx() {
            AppRelativeVirtualPath = "~/Products/Files/Controls/Desktop/Desktop.ascx";
        }

        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        private PlaceHolder BuildWelcomeHeader() {
            var header = new PlaceHolder();
            header.SetRenderMethodDelegate(RenderWelcomeHeader);
            return header;
        }

        private void RenderWelcomeHeader(HtmlTextWriter writer, Control container) {
            writer.Write(FilesUCResource.DesktopWelcomeHeader);
        }

        private PlaceHolder BuildWelcomeBody() {
            var body = new PlaceHolder();
            body.SetRenderMethodDelegate(RenderWelcomeBody);
            return body;
        }

        private void RenderWelcomeBody(HtmlTextWriter writer, Control container) {
            writer.Write("\r\n            <div class=\"desktop-welcome-head\">");
            writer.Write(FilesUCResource.DesktopWelcome);
            writer.Write("</div>\r\n            <div class=\"desktop-welcome-descr gray-text\">");
            writer.Write(string.Format(System.StringExtension.HtmlEncode(FilesUCResource.DesktopDescr), "<br />", "<b>", "</b>"));
            writer.Write("</div>\r\n            <div class=\"middle-button-container\">\r\n                <a href=\"");
            writer.Write(CommonLinkUtility.GetFullAbsolutePath(AuthLink));
            writer.Write("\" class=\"button blue big\" target=\"_blank\"\r\n                    onclick=\"PopupKeyUpActionProvider.CloseDialog(); return true;\">");
            writer.Write(FilesUCResource.DesktopOpenBrowser);
            writer.Write("</a>\r\n            </div>\r\n            \r\n            <br/>\r\n            <span class=\"text-medium-describe\">");
            var supportUrl = CommonLinkUtility.GetRegionalUrl(Setting.FeedbackAndSupportUrl, CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
            writer.Write(string.Format(FilesUCResource.DesktopSupport, string.Format("<a href=\"{0}\" target=\"_blank\">{0}</a>", supportUrl)));
            writer.Write("</span>\r\n            <br />\r\n            <span class=\"text-medium-describe\">");
            writer.Write(string.Format(FilesUCResource.DesktopSales, string.Format("<a href=\"mailto:{0}\" >{0}</a>", Setting.SalesEmail)));
            writer.Write("</span>\r\n        ");
        }

        private Container BuildDesktopWelcomeDialog() {
            var dialog = new Container();
            desktopWelcomeDialog = dialog;
            dialog.ID = "desktopWelcomeDialog";
            dialog.Header = BuildWelcomeHeader();
            dialog.Body = BuildWelcomeBody();
            return dialog;
        }

        private void BuildControlTree(products_files_controls_desktop_desktop_ascx control) {
            var dialog = BuildDesktopWelcomeDialog();
            IParserAccessor parser = control;
            parser.AddParsedSubObject(dialog);
            control.SetRenderMethodDelegate(RenderDesktopWelcome);
        }

        private void RenderDesktopWelcome(HtmlTextWriter writer, Control container) {
            if (!string.IsNullOrEmpty(Request["first"])) {
                writer.Write("\r\n<div id=\"desktopWelcome\" class=\"popup-modal\">\r\n    ");
                container.Controls[0].RenderControl(writer);
                writer.Write("\r\n</div>\r\n");
            }
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildControlTree(this);
        }
    }
}
