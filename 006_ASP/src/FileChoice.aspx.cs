/*
 * Renders a page inside the BasicTemplate master page. FrameworkInitialize sets the master file
 * and page flags, then registers a content template under the master region BTPageContent. The
 * framework calls that template's build method when the master instantiates it. The template holds
 * one PlaceHolder, stored in CommonContainerHolder. Its render method writes an optional
 * recipients line built from the requested extension, then renders that placeholder.
 */
namespace ASP {
    using System;
    using System.Web;
    using System.Web.UI;
    using EVBERA.Web.Files.Resources;

    public class products_files_filechoice_aspx : global::EVBERA.Web.Files.FileChoice, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        private static bool __initialized;
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public products_files_filechoice_aspx() {
            this.AppRelativeVirtualPath = "~/Products/Files/FileChoice.aspx";
            // Runs only until the first instance sets __initialized. The nine paths cover the
            // master chain, the user controls the masters embed, and this page's own markup. A
            // change to any of them is tracked for this page type.
            if (!__initialized) {
                string[] dependencies = new string[9];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Products/Files/Masters/BasicTemplate.Master";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Products/Files/FileChoice.aspx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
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
        
        /// <summary>
        /// The new property hides Page.Master with a typed view of the same object. The cast throws
        /// if the master actually applied is of another type.
        /// </summary>
        public new global::EVBERA.Web.Files.Masters.BasicTemplate Master {
            get {
                return ((global::EVBERA.Web.Files.Masters.BasicTemplate)(base.Master));
            }
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControlCommonContainerHolder() {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            this.CommonContainerHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "CommonContainerHolder";
            return @__ctrl;
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(System.Web.UI.Control __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl1;
            @__ctrl1 = this.__BuildControlCommonContainerHolder();
            @__parser.AddParsedSubObject(@__ctrl1);
            __ctrl.SetRenderMethodDelegate(new System.Web.UI.RenderMethod(this.__Render__control2));
        }
        
        /// <summary>
        /// When RequestExt is null or empty, only the placeholder is rendered. Otherwise the
        /// extension is upper-cased, HTML-encoded and substituted into RecipientsFormat inside a
        /// span followed by two line breaks. For example, "docx" becomes "DOCX".
        /// </summary>
        private void __Render__control2(System.Web.UI.HtmlTextWriter __w, Control parameterContainer) {
            __w.Write("\r\n    ");
            if (!string.IsNullOrEmpty(RequestExt)) { 
            __w.Write("\r\n    <span>");
            __w.Write(string.Format(FilesUCResource.RecipientsFormat, HttpUtility.HtmlEncode(RequestExt.ToUpper()))); 
            __w.Write("</span>\r\n    <br />\r\n    <br />\r\n    ");
            } 
            // Index 0 is the only child __BuildControl__control2 adds: the CommonContainerHolder
            // placeholder.
            parameterContainer.Controls[0].RenderControl(__w); 
            __w.Write("\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(products_files_filechoice_aspx __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __ctrl.MasterPageFile = "~/Products/Files/Masters/BasicTemplate.Master";
            // View state is off for this page, so any state must come from the request on each
            // load.
            __ctrl.EnableViewState = false;
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // The name must match a ContentPlaceHolder ID in the master. The delegate is called
            // later, once the master creates that region, not during this method.
            __ctrl.AddContentTemplate("BTPageContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            // Only a whitespace literal is added to the page itself. With a master page in use,
            // the page's visible markup comes from the master and the BTPageContent template.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            return 1243860766;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
