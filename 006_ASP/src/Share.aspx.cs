/*
 * Renders a page inside the BasicTemplate master page whose content region holds only a
 * placeholder for code-behind to fill. FrameworkInitialize sets the master file and page flags,
 * then registers a content template named BTPageContent. The framework calls that template's build
 * method when the master creates the region. Unlike the other master-based pages, the template
 * sets no render delegate. Its children are rendered in order by default Control rendering.
 */
namespace ASP
{
    using System.Web.UI;

    public class products_files_share_aspx : global::EVBERA.Web.Files.Share, global::System.Web.SessionState.IRequiresSessionState, global::System.Web.IHttpHandler
    {
        private static bool __initialized;
        private static object __fileDependencies;

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public products_files_share_aspx()
        {
            this.AppRelativeVirtualPath = "~/Products/Files/Share.aspx";
            if (!__initialized)
            {
                // Filled once, by the first constructed instance. The nine paths cover this page,
                // both master pages and the style and script user controls the masters embed.
                string[] dependencies = new string[9];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Masters/HeadStyles.ascx";
                dependencies[2] = "~/Masters/CommonStyles.ascx";
                dependencies[3] = "~/Products/Files/Masters/BasicTemplate.Master";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Products/Files/Share.aspx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                __fileDependencies = this.GetWrappedFileDependencies(dependencies);
                __initialized = true;
            }
        }

        /// <summary>
        /// Expression-bodied casts of the context's profile and application objects; each throws
        /// InvalidCastException on a type mismatch.
        /// </summary>
        protected global::System.Web.Profile.DefaultProfile Profile => (global::System.Web.Profile.DefaultProfile)this.Context.Profile;
        protected global::ASP.global_asax ApplicationInstance => (global::ASP.global_asax)this.Context.ApplicationInstance;
        /// <summary>
        /// Hides Page.Master with a typed view; reading it throws if the applied master is not a
        /// BasicTemplate.
        /// </summary>
        public new global::EVBERA.Web.Files.Masters.BasicTemplate Master => (global::EVBERA.Web.Files.Masters.BasicTemplate)base.Master;

        #region Control Tree Building
        [global::System.Diagnostics.DebuggerNonUserCode()]
        private global::System.Web.UI.WebControls.PlaceHolder __BuildControlCommonContainerHolder()
        {
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl;
            @__ctrl = new global::System.Web.UI.WebControls.PlaceHolder();
            this.CommonContainerHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "CommonContainerHolder";
            return @__ctrl;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControl__control2(global::System.Web.UI.Control __ctrl)
        {
            global::System.Web.UI.IParserAccessor @__parser = ((global::System.Web.UI.IParserAccessor)(__ctrl));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n    "));
            global::System.Web.UI.WebControls.PlaceHolder @__ctrl1;
            @__ctrl1 = this.__BuildControlCommonContainerHolder();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        private void __BuildControlTree(global::ASP.products_files_share_aspx @__ctrl)
        {
            // No cast is written because the page type itself implements IParserAccessor through
            // Control.
            global::System.Web.UI.IParserAccessor @__parser = @__ctrl;
            @__ctrl.MasterPageFile = "~/Products/Files/Masters/BasicTemplate.Master";
            // View state and event validation are both turned off for this page. The view state
            // MAC setting stays on.
            @__ctrl.EnableViewState = false;
            @__ctrl.EnableViewStateMac = true;
            @__ctrl.EnableEventValidation = false;
            this.InitializeCulture();
            // The template name must match a ContentPlaceHolder ID in the master. The build
            // delegate is invoked when the master creates that region, not here.
            @__ctrl.AddContentTemplate("BTPageContent", new global::System.Web.UI.CompiledTemplateBuilder(new global::System.Web.UI.BuildTemplateMethod(this.__BuildControl__control2)));
            @__parser.AddParsedSubObject(new global::System.Web.UI.LiteralControl("\r\n"));
        }
        #endregion

        #region Runtime Control Model
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.__BuildControlTree(this);
            // Same shared static as __fileDependencies, reached through the fully qualified type
            // name.
            this.AddWrappedFileDependencies(global::ASP.products_files_share_aspx.__fileDependencies);
            this.ValidateRequestMode = global::System.Web.UI.ValidateRequestMode.Disabled;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            // A fixed per-type value the page framework reads in place of a computed hash for this
            // page class.
            return -316775375;
        }

        [global::System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(global::System.Web.HttpContext context)
        {
            // Forwards unchanged to Page.ProcessRequest, which runs the page lifecycle for the
            // request.
            base.ProcessRequest(context);
        }

        #endregion

    }
}
