/*
 * Serves the forum topic-editing page at ~/Products/Community/Modules/Forum/EditTopic.aspx by
 * extending EVBERA.Web.Community.Forum.EditTopic. The first instance created builds a list of ten
 * files the page depends on and keeps it in static fields, so later requests reuse it. On every
 * request, FrameworkInitialize builds the control tree, registers that list on the instance and
 * turns off request validation. The tree points the page at Forum.Master and fills its
 * ForumPageContent area with a single placeholder, which is stored in the inherited
 * topicEditorHolder field.
 */
using System.Web.UI;
using System.Web.UI.WebControls;

namespace ASP
{
    public class products_community_modules_forum_edittopic_aspx : EVBERA.Web.Community.Forum.EditTopic, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Per-type flag shared by every request for this page; set only after the dependency list
        /// has been stored, so later constructors skip rebuilding it.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list built once by the constructor and attached to each instance in
        /// FrameworkInitialize; it stays null until the first constructor finishes.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_forum_edittopic_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Forum/EditTopic.aspx";
            // Only the first construction takes this branch; every later instance reuses the
            // stored list.
            if ((products_community_modules_forum_edittopic_aspx.@__initialized == false))
            {
                // The size of 10 matches the ten paths assigned below; adding a path needs a
                // larger array, or the new index throws IndexOutOfRangeException.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/ThemeStyles.ascx";
                dependencies[1] = "~/Products/Community/Modules/Forum/Forum.Master";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Masters/BaseTemplate.master";
                dependencies[5] = "~/Products/Community/Modules/Forum/EditTopic.aspx";
                dependencies[6] = "~/Masters/BodyScripts.ascx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[8] = "~/Products/Community/Master/Community.Master";
                dependencies[9] = "~/Masters/HeadScripts.ascx";
                products_community_modules_forum_edittopic_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                products_community_modules_forum_edittopic_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The explicit cast throws InvalidCastException if the context's profile is of another
        /// type; a null profile comes back as null.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// The current HttpApplication, cast to global_asax; the cast fails if the application
        /// object is of any other type.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private PlaceHolder @__BuildControltopicEditorHolder()
        {
            PlaceHolder @__ctrl;
            @__ctrl = new PlaceHolder();
            this.topicEditorHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "topicEditorHolder";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n    "));
            System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.@__BuildControltopicEditorHolder();
            @__parser.AddParsedSubObject(@__ctrl1);
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(products_community_modules_forum_edittopic_aspx @__ctrl)
        {
            @__ctrl.MasterPageFile = "~/Products/Community/Modules/Forum/Forum.Master";
            @__ctrl.EnableViewState = false;
            @__ctrl.Title = "Untitled Page";
            @__ctrl.EnableEventValidation = false;
            // Called before the content template is registered, so any culture it sets is in place
            // for the rest of page setup.
            this.InitializeCulture();
            // The name must match a ContentPlaceHolder in Forum.Master; otherwise the content
            // cannot be placed.
            this.AddContentTemplate("ForumPageContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent2));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(products_community_modules_forum_edittopic_aspx.@__fileDependencies);
            // Turns off ASP.NET request validation for this page, so markup-like form or query
            // values are not rejected before page code sees them.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -316775375;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
