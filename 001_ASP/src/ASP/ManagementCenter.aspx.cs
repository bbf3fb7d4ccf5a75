/*
 * Serves the forum management page at ~/Products/Community/Modules/Forum/ManagementCenter.aspx on
 * top of EVBERA.Web.Community.Forum.ManagementCenter. On the first instance it stores a list of
 * ten dependency files in static fields. On every request, FrameworkInitialize attaches that list,
 * builds the control tree and disables request validation. The tree uses Forum.Master and
 * registers two templates. ForumPageHeader holds only a line break. ForumPageContent holds the
 * controlPanel placeholder, which is assigned to the inherited controlPanel field when the
 * template is instantiated.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP
{
    public class products_community_modules_forum_managementcenter_aspx : EVBERA.Web.Community.Forum.ManagementCenter, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Shared across all instances of this page type; true once the dependency list has been
        /// built and stored.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Holds the dependency list in the wrapped form returned by GetWrappedFileDependencies; it
        /// is read by FrameworkInitialize on each request.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_forum_managementcenter_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Forum/ManagementCenter.aspx";
            // Only the first instance builds the list; later constructors just set the virtual
            // path.
            if ((products_community_modules_forum_managementcenter_aspx.@__initialized == false))
            {
                // Ten slots, one for each path below; a new dependency needs the size raised to
                // match.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Products/Community/Modules/Forum/Forum.Master";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Products/Community/Modules/Forum/ManagementCenter.aspx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[8] = "~/Products/Community/Master/Community.Master";
                dependencies[9] = "~/Masters/HeadScripts.ascx";
                products_community_modules_forum_managementcenter_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                products_community_modules_forum_managementcenter_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Casts the request's profile to DefaultProfile; any other profile type makes the cast
        /// throw.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the current application object as global_asax, throwing InvalidCastException if
        /// it has another type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent1(System.Web.UI.Control @__ctrl)
        {
            IParserAccessor @__parser = ((IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private PlaceHolder @__BuildControlcontrolPanel()
        {
            PlaceHolder @__ctrl;
            @__ctrl = new PlaceHolder();
            this.controlPanel = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "controlPanel";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
            System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.@__BuildControlcontrolPanel();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(products_community_modules_forum_managementcenter_aspx @__ctrl)
        {
            @__ctrl.MasterPageFile = "~/Products/Community/Modules/Forum/Forum.Master";
            @__ctrl.EnableViewState = false;
            @__ctrl.Title = "Untitled Page";
            @__ctrl.EnableEventValidation = false;
            // Runs before the templates are registered, so a culture it sets already applies while
            // the page is assembled.
            this.InitializeCulture();
            this.AddContentTemplate("ForumPageHeader", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent1));
            // Registered after ForumPageHeader; each name must match a ContentPlaceHolder ID in
            // the master page.
            this.AddContentTemplate("ForumPageContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent2));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(products_community_modules_forum_managementcenter_aspx.@__fileDependencies);
            // With validation disabled, form or query values that contain markup are not rejected
            // by ASP.NET before they reach page code.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -514098073;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
