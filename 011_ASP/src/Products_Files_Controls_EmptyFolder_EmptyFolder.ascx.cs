/*
 * Renders a user control for an empty folder: a placeholder followed by four hint panels (create,
 * upload, open, edit). The constructor records the control's virtual path, and FrameworkInitialize
 * builds the child tree. That tree adds the EmptyScreenFolder placeholder as the only child and
 * installs a render delegate. The delegate writes that child first, then the panels' markup,
 * filling tooltip texts from resources and from extension lists. A separate factory class offers a
 * static method that returns a new instance of the control.
 */
namespace ASP {
    using System.Web;
    using System.Web.Security;
    using System.Web.UI;
    using System.Web.UI.HtmlControls;
    using System.Web.UI.WebControls;
    using EVBERA.Web.Core.Files;
    using EVBERA.Web.Files.Controls;
    using EVBERA.Web.Files.Resources;
    using EVBERA.Web.Studio.Utility;
    
    
    public class products_files_controls_emptyfolder_emptyfolder_ascx : EVBERA.Web.Files.Controls.EmptyFolder {
        
        /// <summary>
        /// Static, so it is shared by every instance. The first construction flips it to true and
        /// later constructions leave it unchanged.
        /// </summary>
        private static bool __initialized;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_files_controls_emptyfolder_emptyfolder_ascx() {
            this.AppRelativeVirtualPath = "~/Products/Files/Controls/EmptyFolder/EmptyFolder.ascx";
            if ((global::ASP.products_files_controls_emptyfolder_emptyfolder_ascx.__initialized == false)) {
                global::ASP.products_files_controls_emptyfolder_emptyfolder_ascx.__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the context profile to DefaultProfile; if a different profile type is configured,
        /// the cast throws InvalidCastException when this property is read.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile {
            get {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Like Profile, a direct cast that throws if the application instance is not global_asax.
        /// </summary>
        protected global::ASP.global_asax ApplicationInstance {
            get {
                return ((global::ASP.global_asax)(this.Context.ApplicationInstance));
            }
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        private System.Web.UI.WebControls.PlaceHolder __BuildControlEmptyScreenFolder() {
            System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new System.Web.UI.WebControls.PlaceHolder();
            this.EmptyScreenFolder = @__ctrl;
            @__ctrl.ID = "EmptyScreenFolder";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.products_files_controls_emptyfolder_emptyfolder_ascx @__ctrl) {
            System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.__BuildControlEmptyScreenFolder();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            @__ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control1));
        }
        
        private void __Render__control1(System.Web.UI.HtmlTextWriter __w, System.Web.UI.Control parameterContainer) {
            // The placeholder's content is written before any hint panel, so it always precedes
            // them in the output.
            parameterContainer.Controls[0].RenderControl(__w);
            __w.Write("\r\n\r\n\r\n<div id=\"hintCreatePanel\" class=\"hintDescriptionPanel\">\r\n    <div class=\"pop" +
                    "up-corner\"></div>\r\n    ");
            
            #line 33 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
// TooltipCreate is filled with three values: the document, spreadsheet and presentation
// extensions, in that order. A format item numbered above {2} would make string.Format throw
// FormatException.
__w.Write(string.Format(FilesUCResource.TooltipCreate, FileUtility.InternalExtension[FileType.Document], FileUtility.InternalExtension[FileType.Spreadsheet], FileUtility.InternalExtension[FileType.Presentation]));
            
            #line default
            #line hidden
            __w.Write("\r\n    ");
            
            #line 34 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
 // The help link is fetched once here and again for the href. An empty or null result skips the
 // whole anchor, leaving only the tooltip text in this panel. For a base link B, the href becomes
 // B + "/gettingstarted/documents.aspx".
 if (!string.IsNullOrEmpty(CommonLinkUtility.GetHelpLink(true)))
    { 
            
            #line default
            #line hidden
            __w.Write("\r\n    <a href=\"");
            
            #line 35 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
__w.Write(CommonLinkUtility.GetHelpLink(true) + "/gettingstarted/documents.aspx");
            
            #line default
            #line hidden
            __w.Write("\" target=\"_blank\">");
            
            #line 35 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
__w.Write(FilesUCResource.ButtonLearnMore);
            
            #line default
            #line hidden
            __w.Write("</a>\r\n    ");
            
            #line 36 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
 } 
            
            #line default
            #line hidden
            __w.Write("\r\n</div>\r\n<div id=\"hintUploadPanel\" class=\"hintDescriptionPanel\">\r\n    <div class" +
                    "=\"popup-corner\"></div>\r\n    ");
            
            #line 39 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
__w.Write(FilesUCResource.TooltipUpload);
            
            #line default
            #line hidden
            __w.Write("\r\n</div>\r\n<div id=\"hintOpenPanel\" class=\"hintDescriptionPanel\">\r\n    <div class=\"po" +
                    "pup-corner\"></div>\r\n    ");
            
            #line 42 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
// TooltipOpen takes a single argument, the previewable extensions from ExtsWebPreviewed, so only
// {0} may appear in it.
__w.Write(string.Format(FilesUCResource.TooltipOpen, this.ExtsWebPreviewed));
            
            #line default
            #line hidden
            __w.Write("\r\n</div>\r\n<div id=\"hintEditPanel\" class=\"hintDescriptionPanel\">\r\n    <div class=\"po" +
                    "pup-corner\"></div>\r\n    ");
            
            #line 45 "Z:\Site\Products\Files\Controls\EmptyFolder\EmptyFolder.ascx"
// Same pattern as the open panel, with the editable extensions from ExtsWebEdited as the only
// argument.
__w.Write(string.Format(FilesUCResource.TooltipEdit, this.ExtsWebEdited));
            
            #line default
            #line hidden
            __w.Write("\r\n</div>\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
        }
    }
}

namespace __ASP {
    using System.Web;
    using System.Web.Caching;
    using System.Web.UI;
    
    
    /// <summary>
    /// The private constructor prevents instances, so the class is reached only through its static
    /// Create method, which returns a fresh control each call.
    /// </summary>
    internal class FastObjectFactory_products_files_controls_emptyfolder {
        
        private FastObjectFactory_products_files_controls_emptyfolder() {
        }
        
        private static object Create_ASP_products_files_controls_emptyfolder_emptyfolder_ascx() {
            return new ASP.products_files_controls_emptyfolder_emptyfolder_ascx();
        }
    }
}
