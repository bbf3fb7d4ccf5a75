/*
 * Serves the new-post page at ~/Products/Community/Modules/Forum/NewPost.aspx by extending
 * EVBERA.Web.Community.Forum.NewPost. Its ForumPageContent template holds one placeholder, which
 * is stored in the inherited _newPostHolder field when Forum.Master instantiates the template. As
 * with the other forum pages, the ten dependency paths are wrapped once into static fields and
 * attached to each instance during FrameworkInitialize, which also switches off request
 * validation.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Forum.Resources;

namespace ASP
{
    public class products_community_modules_forum_newpost_aspx : EVBERA.Web.Community.Forum.NewPost, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// True once the static dependency list exists; it is shared by all requests for this page
        /// type.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list, set once in the constructor and reused by every later instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_forum_newpost_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Forum/NewPost.aspx";
            // The list is built only on the first construction.
            if ((products_community_modules_forum_newpost_aspx.@__initialized == false))
            {
                // Sized for the ten paths assigned below; adding one without resizing throws
                // IndexOutOfRangeException.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Products/Community/Modules/Forum/Forum.Master";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Products/Community/Modules/Forum/NewPost.aspx";
                dependencies[5] = "~/Masters/ThemeStyles.ascx";
                dependencies[6] = "~/Masters/BodyScripts.ascx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[8] = "~/Masters/HeadScripts.ascx";
                dependencies[9] = "~/Products/Community/Master/Community.Master";
                products_community_modules_forum_newpost_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                products_community_modules_forum_newpost_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// Throws InvalidCastException if the context profile is not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Casts the running application to global_asax; any other type makes the cast throw.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private PlaceHolder @__BuildControl_newPostHolder()
        {
            PlaceHolder @__ctrl;
            @__ctrl = new PlaceHolder();
            this._newPostHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "_newPostHolder";
            return @__ctrl;
        }

        [System.Diagnostics.DebuggerNonUserCode]
        private void __BuildControlContent1(System.Web.UI.Control __ctrl)
        {
            IParserAccessor __parser = ((IParserAccessor)(__ctrl));
            __parser.AddParsedSubObject(new LiteralControl("\r\n           "));
            PlaceHolder @__ctrl1 = @__BuildControl_newPostHolder();
            __parser.AddParsedSubObject(@__ctrl1);
            __parser.AddParsedSubObject(new LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(products_community_modules_forum_newpost_aspx @__ctrl)
        {
            @__ctrl.MasterPageFile = "~/Products/Community/Modules/Forum/Forum.Master";
            @__ctrl.Title = "Untitled Page";
            @__ctrl.EnableEventValidation = false;
            // Runs before the template is registered, so any culture it sets already applies.
            this.InitializeCulture();
            // The template name must match a ContentPlaceHolder ID in Forum.Master.
            this.AddContentTemplate("ForumPageContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent1));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(products_community_modules_forum_newpost_aspx.@__fileDependencies);
            // ASP.NET request validation is off for this page, so markup in posted values is not
            // rejected automatically.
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
