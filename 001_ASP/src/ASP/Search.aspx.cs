/*
 * Serves the forum search page at ~/Products/Community/Modules/Forum/Search.aspx on top of
 * EVBERA.Web.Community.Forum.Search. Its ForumPageContent template adds two placeholders,
 * topicListHolder and bottomPageNavigatorHolder, and stores them in inherited fields. A render
 * delegate then writes a column header above them and places each one inside its own wrapper div.
 * The header is hidden unless the inherited _isFind flag is true. Dependency paths are built once
 * into static fields and attached per instance in FrameworkInitialize.
 */
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Forum.Resources;

namespace ASP
{
    public class products_community_modules_forum_search_aspx : EVBERA.Web.Community.Forum.Search, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Set after the first constructor stores the dependency list; it is static, so it is
        /// shared by every request.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// The stored, wrapped dependency list that FrameworkInitialize adds to each instance.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_forum_search_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Forum/Search.aspx";
            // Only the first instance builds the ten-entry list.
            if ((products_community_modules_forum_search_aspx.@__initialized == false))
            {
                // One slot for each of the ten paths below; the count and the assignments must
                // stay in step.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Products/Community/Modules/Forum/Forum.Master";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Products/Community/Modules/Forum/Search.aspx";
                dependencies[5] = "~/Masters/ThemeStyles.ascx";
                dependencies[6] = "~/Masters/BodyScripts.ascx";
                dependencies[7] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[8] = "~/Products/Community/Master/Community.Master";
                dependencies[9] = "~/Masters/HeadScripts.ascx";
                products_community_modules_forum_search_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                products_community_modules_forum_search_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The cast throws if the profile in the current context has any type other than
        /// DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the current application as global_asax; an application of another type makes the
        /// cast fail.
        /// </summary>
        protected global_asax ApplicationInstance
        {
            get
            {
                return ((global_asax)(this.Context.ApplicationInstance));
            }
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private PlaceHolder @__BuildControltopicListHolder()
        {
            PlaceHolder @__ctrl;
            @__ctrl = new PlaceHolder();
            this.topicListHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "topicListHolder";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private PlaceHolder @__BuildControlbottomPageNavigatorHolder()
        {
            PlaceHolder @__ctrl;
            @__ctrl = new PlaceHolder();
            this.bottomPageNavigatorHolder = @__ctrl;
            @__ctrl.TemplateControl = this;
            @__ctrl.ID = "bottomPageNavigatorHolder";
            return @__ctrl;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlContent2(System.Web.UI.Control @__ctrl)
        {
            System.Web.UI.WebControls.PlaceHolder @__ctrl1 = this.@__BuildControltopicListHolder();
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            @__parser.AddParsedSubObject(@__ctrl1);
            System.Web.UI.WebControls.PlaceHolder @__ctrl2 = this.@__BuildControlbottomPageNavigatorHolder();
            @__parser.AddParsedSubObject(@__ctrl2);
            @__ctrl.SetRenderMethodDelegate(RenderContent2);
        }

        private void RenderContent2(HtmlTextWriter @__w, Control parameterContainer)
        {
            @__w.Write("\r\n            <div class=\"forum_columnHeader\" style=\"");
            // If _isFind is true the style attribute is empty and the header shows. If it is
            // false, display:none hides it, although it is still written to the page.
            @__w.Write(this._isFind ? "" : "display:none;");
            @__w.Write("\">\r\n            <table width=\"100%\" style=\"height:100%\" border=\"0\" cellpadding=\"0\" cel" +
                    "lspacing=\"0\">\r\n                <tr>                    \r\n                    <td style=\"p" +
                    "adding-left:5px;\" valign=\"middle\">\r\n                        ");
            // The four header cells use ForumResource strings read at render time. The fixed
            // widths of 100px, 100px and 180px leave the first column to take the rest of the row.
            @__w.Write(ForumResource.Topic);
            @__w.Write("\r\n                    </td>                 \r\n                    <td style=\"width: 10" +
                    "0px;\" align=\"center\"\r\n                        valign=\"middle\">\r\n                        " +
                    "");
            @__w.Write(ForumResource.ViewCount);
            @__w.Write("\r\n                    </td>\r\n                     <td style=\"width: 100px;\" align=\"c" +
                    "enter\"\r\n                        valign=\"middle\">\r\n                        ");
            @__w.Write(ForumResource.ShotPostCount);
            @__w.Write("\r\n                    </td>\r\n                    <td style=\"width: 180px;\" valign=\"middle" +
                    "\">\r\n                        ");
            @__w.Write(ForumResource.RecentUpdate);
            @__w.Write("\r\n                    </td>\r\n                </tr>\r\n            </table>\r\n       " +
                    "     </div>\r\n        <div class=\"clearFix\">\r\n            ");
            // Index 0 is the topic list placeholder, because it was added first in
            // __BuildControlContent2.
            parameterContainer.Controls[0].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n        <div class=\"clearFix\" style=\"padding-top:20px;\">\r\n       " +
                    "     ");
            // Index 1 is the page navigator placeholder. Adding another control ahead of either
            // placeholder would shift both indexes.
            parameterContainer.Controls[1].RenderControl(@__w);
            @__w.Write("\r\n        </div>\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(products_community_modules_forum_search_aspx @__ctrl)
        {
            @__ctrl.MasterPageFile = "~/Products/Community/Modules/Forum/Forum.Master";
            @__ctrl.EnableViewState = false;
            @__ctrl.Title = "Untitled Page";
            @__ctrl.EnableEventValidation = false;
            // Called before the template is registered, so a culture it sets applies during
            // assembly.
            this.InitializeCulture();
            // Must match a ContentPlaceHolder ID in Forum.Master.
            this.AddContentTemplate("ForumPageContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent2));
        }

        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(products_community_modules_forum_search_aspx.@__fileDependencies);
            // Request validation is disabled, so markup-like query or form values are not rejected
            // by ASP.NET for this page.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return 653314116;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
