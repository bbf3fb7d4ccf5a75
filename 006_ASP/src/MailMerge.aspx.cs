/*
 * Renders a mail-merge form inside the BasicTemplate master page. FrameworkInitialize registers a
 * content template for the master region BTPageContent, and the framework calls
 * __BuildControl__control2 when the master creates that region. That method stores a PlaceHolder
 * in CommonContainerHolder and attaches a render delegate. The delegate writes a title input
 * prefilled from RequestFileTitle and RequestUrl and an open-in-tab checkbox, then renders the
 * placeholder.
 */
namespace ASP {
    using System.Web;
    using System.Web.UI;
    using EVBERA.Web.Files.Resources;

    public class products_files_mailmerge_aspx : global::EVBERA.Web.Files.MailMerge, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler {
        private static bool __initialized;
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public products_files_mailmerge_aspx() {
            this.AppRelativeVirtualPath = "~/Products/Files/MailMerge.aspx";
            // Executes only for the first instance of this type. The nine paths cover this page,
            // the two master pages and the style and script user controls they embed.
            if (!__initialized) {
                string[] dependencies = new string[9];
                dependencies[0] = "~/Products/Files/MailMerge.aspx";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Products/Files/Masters/BasicTemplate.Master";
                dependencies[4] = "~/Masters/BaseTemplate.master";
                dependencies[5] = "~/Masters/ThemeStyles.ascx";
                dependencies[6] = "~/Masters/BodyScripts.ascx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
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
        /// Hides Page.Master with a typed cast. Reading it throws if the applied master is not a
        /// BasicTemplate.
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
        /// Writes the title label and text input, then the checkbox panel, then renders the
        /// placeholder (child 0). RequestFileTitle fills both value and data-title, so the
        /// data-title attribute keeps the initial title after the user edits the box. Each value is
        /// HTML-encoded; for example, a title of "A &amp; B" is written as "A &amp;amp; B".
        /// </summary>
        private void __Render__control2(System.Web.UI.HtmlTextWriter __w, Control parameterContainer) {
            __w.Write("\r\n    <div>\r\n        <div>");
            __w.Write(FilesUCResource.MailMergeFileTitle); 
            __w.Write("</div>\r\n        <input type=\"text\" id=\"mailMergeTitle\" class=\"textEdit\" value=\"");
            __w.Write(HttpUtility.HtmlEncode(RequestFileTitle)); 
            __w.Write("\" maxlength=\"");
            // The integer is written as maxlength, so the browser limits what the user types to
            // 170 characters. The initial value written above is not truncated on the server.
            __w.Write(170); 
            __w.Write("\"\r\n            data-title=\"");
            __w.Write(HttpUtility.HtmlEncode(RequestFileTitle)); 
            __w.Write("\"\r\n            data-url=\"");
            // RequestUrl is encoded the same way and exposed only as a data attribute, for client
            // script to read; it is not shown to the user.
            __w.Write(HttpUtility.HtmlEncode(RequestUrl)); 
            __w.Write("\" />\r\n        <br />\r\n        <br />\r\n    </div>\r\n    <div id=\"mailMergeOpenTabPanel\">\r\n        <br />\r\n        <label>\r\n            <input type=\"checkbox\" id=\"mailMergeOpenTab\" class=\"checkbox\" />");
            __w.Write(FilesUCResource.MailMergeOpenTab); 
            __w.Write("</label>\r\n    </div>\r\n\r\n    ");
            // Index 0 is the CommonContainerHolder placeholder, the single control added by
            // __BuildControl__control2.
            parameterContainer.Controls[0].RenderControl(__w); 
            __w.Write("\r\n");
        }
        
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(products_files_mailmerge_aspx __ctrl) {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));
            __ctrl.MasterPageFile = "~/Products/Files/Masters/BasicTemplate.Master";
            // View state is disabled here, and event validation is disabled two lines below.
            __ctrl.EnableViewState = false;
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // "BTPageContent" has to match a ContentPlaceHolder ID in BasicTemplate.Master. The
            // build delegate runs when the master instantiates that region.
            __ctrl.AddContentTemplate("BTPageContent", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            // The tree is built after the base call and before the shared dependency object is
            // attached, matching the other pages in this set.
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(__fileDependencies);
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode() {
            // A fixed per-type value returned in place of a computed hash for this page class.
            return 923107025;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context) {
            base.ProcessRequest(context);
        }
    }
}
