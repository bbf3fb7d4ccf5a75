/*
 * Builds the control tree for the wiki Diff page. The constructor sets the page's app-relative
 * path and, on the first instance only, stores the master pages, user controls and the page itself
 * as wrapped file dependencies in a static field. FrameworkInitialize then builds the tree and
 * attaches those dependencies. The tree selects Wiki.Master and supplies one content template,
 * "WikiContents", whose Panel pDiff wraps the Literal litDiff in an ordered list. Both controls
 * are assigned to fields inherited from the base Diff class, so its code can fill litDiff once the
 * tree exists.
 */
#pragma warning disable 1591

namespace ASP {
    
    
    /// <summary>
    /// products_community_modules_wiki_diff_aspx class.
    /// </summary>
    /// <remarks>
    /// Auto-generated class.
    /// </remarks>
    public class products_community_modules_wiki_diff_aspx : global::EVBERA.Web.Community.Wiki.Diff, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler {
        
        /// <summary>
        /// Static, so every instance of the page type shares it. Once it is true, later
        /// constructors skip rebuilding the dependency list and reuse __fileDependencies.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the object returned by GetWrappedFileDependencies, which FrameworkInitialize
        /// passes back unchanged to AddWrappedFileDependencies.
        /// </summary>
        private static object @__fileDependencies;
        
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <remarks>
        /// Auto-generated constructor.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public products_community_modules_wiki_diff_aspx() {
            string[] dependencies;
            // Set on every instance before the static check, so each page object knows its own
            // path even when the dependency work is skipped.
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Wiki/Diff.aspx";
            if ((global::ASP.products_community_modules_wiki_diff_aspx.@__initialized == false)) {
                // The array length must equal the number of assignments below. Adding a dependency
                // means raising this size, or the extra index throws IndexOutOfRangeException.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Masters/ThemeStyles.ascx";
                dependencies[4] = "~/Masters/BodyScripts.ascx";
                dependencies[5] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[6] = "~/Products/Community/Master/Community.Master";
                dependencies[7] = "~/Products/Community/Modules/Wiki/Diff.aspx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                dependencies[9] = "~/Products/Community/Modules/Wiki/Wiki.Master";
                // The list is stored before the flag is raised, so a constructor that sees the
                // flag as true finds the dependencies already assigned.
                global::ASP.products_community_modules_wiki_diff_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                global::ASP.products_community_modules_wiki_diff_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Profile property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected global::System.Web.Profile.DefaultProfile Profile {
            get {
                // A plain cast, so it throws InvalidCastException if Context.Profile is not a
                // DefaultProfile.
                return ((global::System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// ApplicationInstance property.
        /// </summary>
        /// <remarks>
        /// Auto-generated property.
        /// </remarks>
        protected new global_asax ApplicationInstance {
            get {
                // Hides the base property with a typed view of the same application object; the
                // cast throws if the instance is not global_asax.
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        /// <summary>
        /// __BuildControllitDiff control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Literal __BuildControllitDiff() {
            global::System.Web.UI.WebControls.Literal @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Literal();
            // Stored in the inherited field so that base-class code can set the literal's text
            // after the tree is built.
            this.litDiff = @__ctrl;
            @__ctrl.ID = "litDiff";
            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControlpDiff control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private global::System.Web.UI.WebControls.Panel __BuildControlpDiff() {
            global::System.Web.UI.WebControls.Panel @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.Panel();
            this.pDiff = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ApplyStyleSheetSkin(this);
            @__ctrl.ID = "pDiff";
            // Rendered as class="wikiDiff" on the element the Panel emits.
            @__ctrl.Attributes.Add("class", "wikiDiff");

            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(@__ctrl));


            // The opening and closing literals around litDiff mean that whatever text litDiff
            // holds is written between <ol> and </ol>.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        <ol>
                "));

            global::System.Web.UI.WebControls.Literal __ctrl1 = this.__BuildControllitDiff();


            @__parser.AddParsedSubObject(__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
        </ol>
    "));

            return @__ctrl;
        }
        
        /// <summary>
        /// __BuildControl__control2 control.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl) {
            // Runs when the master page instantiates the WikiContents template. __ctrl is the
            // content container, and the whitespace literals and the Panel are added to it in
            // render order.
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));


            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
    "));

            global::System.Web.UI.WebControls.Panel __ctrl1 = this.__BuildControlpDiff();


            @__parser.AddParsedSubObject(__ctrl1);

            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

        }
        
        /// <summary>
        /// __BuildControlTree method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        private void __BuildControlTree(products_community_modules_wiki_diff_aspx __ctrl) {

            // The master page file is set before the content template is registered, so the
            // template can be matched to a placeholder in Wiki.Master.
            __ctrl.MasterPageFile = "~/Products/Community/Modules/Wiki/Wiki.Master";
            __ctrl.EnableViewStateMac = true;
            __ctrl.EnableEventValidation = true;
            this.InitializeCulture();
            // The name "WikiContents" ties this template to the placeholder of the same ID in the
            // master page.
            this.AddContentTemplate("WikiContents", new System.Web.UI.CompiledTemplateBuilder(new System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));

            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(__ctrl));


            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl(@"
"));

        }
        
        /// <summary>
        /// FrameworkInitialize method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        protected override void FrameworkInitialize() {
            // The base setup runs first, then the control tree is built, and then the cached
            // dependencies are attached.
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            this.AddWrappedFileDependencies(global::ASP.products_community_modules_wiki_diff_aspx.@__fileDependencies);
            // Turns request validation off for this page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        /// <summary>
        /// GetTypeHashCode method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override int GetTypeHashCode() {
            // Returns the same fixed constant from every instance of this page type.
            return 1845056576;
        }
        
        /// <summary>
        /// ProcessRequest method.
        /// </summary>
        /// <remarks>
        /// Auto-generated method.
        /// </remarks>
        [System.Diagnostics.DebuggerNonUserCodeAttribute()]
        public override void ProcessRequest(global::System.Web.HttpContext context) {
            // Adds nothing; request handling is left entirely to the base page.
            base.ProcessRequest(context);

        }
    }
}

#pragma warning restore 1591
