/*
 * Serves the new-forum page at ~/Products/Community/Modules/Forum/NewForum.aspx as a subclass of
 * EVBERA.Web.Community.Forum.NewForum. Unlike the other forum pages, its ForumPageContent template
 * creates no server controls. Instead it attaches a render delegate that writes the whole form as
 * literal HTML. The form has fields for a category name and description and a thread name and
 * description, plus create and cancel buttons wired to client-side script. The category list comes
 * from the inherited GetCategoryList and the labels come from ForumResource, both read at render
 * time. The dependency list is built once in static fields and attached to each instance in
 * FrameworkInitialize.
 */
using System.Web;
using System.Web.UI;
using EVBERA.Web.Community.Forum.Resources;

namespace ASP
{
    using System.Runtime.CompilerServices;

    public class products_community_modules_forum_newforum_aspx : EVBERA.Web.Community.Forum.NewForum, System.Web.SessionState.IRequiresSessionState, System.Web.IHttpHandler
    {
        
        /// <summary>
        /// Static per-type flag; false until the first constructor has stored the dependency list.
        /// </summary>
        private static bool @__initialized;
        
        /// <summary>
        /// Wrapped dependency list shared by every instance; it is filled once by the constructor
        /// and attached to each instance in FrameworkInitialize.
        /// </summary>
        private static object @__fileDependencies;
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public products_community_modules_forum_newforum_aspx()
        {
            string[] dependencies;
            this.AppRelativeVirtualPath = "~/Products/Community/Modules/Forum/NewForum.aspx";
            // Only the first construction enters this block; later ones keep the stored list.
            if ((products_community_modules_forum_newforum_aspx.@__initialized == false))
            {
                // The array holds exactly the ten paths below; the size and the assignments must
                // change together.
                dependencies = new string[10];
                dependencies[0] = "~/Masters/BaseTemplate.master";
                dependencies[1] = "~/Products/Community/Modules/Forum/Forum.Master";
                dependencies[2] = "~/Masters/HeadStyles.ascx";
                dependencies[3] = "~/Masters/CommonStyles.ascx";
                dependencies[4] = "~/Masters/ThemeStyles.ascx";
                dependencies[5] = "~/Masters/BodyScripts.ascx";
                dependencies[6] = "~/Masters/CommonBodyScripts.ascx";
                dependencies[7] = "~/Masters/HeadScripts.ascx";
                dependencies[8] = "~/Products/Community/Modules/Forum/NewForum.aspx";
                dependencies[9] = "~/Products/Community/Master/Community.Master";
                products_community_modules_forum_newforum_aspx.@__fileDependencies = this.GetWrappedFileDependencies(dependencies);
                products_community_modules_forum_newforum_aspx.@__initialized = true;
            }
        }
        
        /// <summary>
        /// The cast throws if the profile in the current context is not a DefaultProfile.
        /// </summary>
        protected System.Web.Profile.DefaultProfile Profile
        {
            get
            {
                return ((System.Web.Profile.DefaultProfile)(this.Context.Profile));
            }
        }
        
        /// <summary>
        /// Returns the current application as global_asax; an application of a different type makes
        /// the cast fail.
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
            @__ctrl.SetRenderMethodDelegate(RenderContent1);
        }
        
        /// <summary>
        /// Writes the form in one pass, so each piece appears in exactly this order. Resource
        /// strings and the category list are read on every render, so they follow the current
        /// culture and data. The element ids (forum_fmCategoryName, forum_fmThreadName,
        /// forum_fmCategoryDescription and so on) are the hooks client script uses to read the
        /// inputs. Renaming any of them here needs the same change on the script side.
        /// </summary>
        private void RenderContent1(HtmlTextWriter @__w, Control parameterContainer)
        {
            // The hidden input and the empty forum_fmMessage panel are written with no content;
            // they are placeholders for values and messages filled in on the client.
            @__w.Write("\r\n<input type=\"hidden\" id=\"forum_fmCallback\" value=\"\" />        \r\n    <div c" +
                    "lass=\"containerHeaderBlock\">");
            @__w.Write(ForumResource.AddThreadCategoryTitle);
            @__w.Write("</div>          \r\n    <div id=\"forum_fmContent\">    \r\n                <div id" +
                    "=\"forum_fmMessage\" class=\'infoPanel alert\' style=\'margin: 10px 0;\'>\r\n           " +
                    "     </div>\r\n                <div class=\"headerPanel-splitter\" id=\"forum_fmCateg" +
                    "oryList\">\r\n                    ");
            // Whatever string GetCategoryList returns is written as-is inside the
            // forum_fmCategoryList div.
            @__w.Write(this.GetCategoryList());
            // The category name block carries the requiredField class and an empty
            // requiredErrorText span; the thread name block below has the same structure.
            @__w.Write("\r\n                </div>\r\n                <div class=\"headerPanel-splitter req" +
                    "uiredField\" id=\"forum_fmCaregoryNameBox\">\r\n                    <span class=\"requiredEr" +
                    "rorText\"></span>\r\n                    <div class=\"headerPanelSmall-splitter headerPane" +
                    "lSmall\">\r\n                        <b>");
            @__w.Write(ForumResource.ThreadCategoryName);
            @__w.Write(":</b>\r\n                    </div>\r\n                    <div>\r\n                    " +
                    "    <input class=\"textEdit\" style=\"width: 100%;\" type=\"text\" id=\"forum_fmCategoryNa" +
                    "me\" value=\"\" />\r\n                    </div>\r\n                </div>\r\n                <d" +
                    "iv class=\"headerPanel-splitter\" id=\"forum_fmCaregoryDescriptionBox\">\r\n                 " +
                    "   <div class=\"headerPanelSmall-splitter\">\r\n                        <b>");
            @__w.Write(ForumResource.ThreadCategoryDescription);
            @__w.Write(":</b>\r\n                    </div>\r\n                    <div>\r\n                    " +
                    "    <textarea style=\"width: 100%; height: 100px;\" id=\"forum_fmCategoryDescription\"></" +
                    "textarea>\r\n                    </div>\r\n                </div>\r\n                <div cl" +
                    "ass=\"headerPanel-splitter requiredField\">\r\n                    <span class=\"requiredEr" +
                    "rorText\"></span>\r\n                    <div class=\"headerPanelSmall-splitter headerPane" +
                    "lSmall\">\r\n                        <b>");
            @__w.Write(ForumResource.ThreadName);
            @__w.Write(":</b>\r\n                    </div>\r\n                    <div>\r\n                    " +
                    "    <input class=\"textEdit\" style=\"width: 100%;\" type=\"text\" id=\"forum_fmThreadName\" v" +
                    "alue=\"\" />\r\n                    </div>\r\n                </div>\r\n                <div cl" +
                    "ass=\"headerPanel-splitter\">\r\n                    <div class=\"headerPanelSmall-splitter" +
                    "\">\r\n                        <b>");
            @__w.Write(ForumResource.ThreadDescription);
            // The create button has no server postback. Its onclick calls
            // ForumMakerProvider.SaveThreadCategory() in the browser.
            @__w.Write(":</b>\r\n                    </div>\r\n                    <div>\r\n                    " +
                    "    <textarea style=\"width: 100%; height: 100px;\" id=\"forum_fmThreadDescription\"></tex" +
                    "tarea>\r\n                    </div>\r\n                </div>\r\n                <div class=" +
                    "\"big-button-container\">\r\n                    <a id=\"createThreadCategoryBth\" class=\"bu" +
                    "tton blue big\" onclick=\"ForumMakerProvider.SaveThreadCategory();\">\r\n                    " +
                    "    ");
            @__w.Write(ForumResource.CreateButton);
            @__w.Write("\r\n                    </a>\r\n                    <span class=\"splitter-buttons\"></s" +
                    "pan>\r\n                    <a class=\"button gray big\" onclick=\"ForumManager.BlockButton" +
                    "s(); ForumManager.CancelForum(\'");
            @__w.Write("");
            @__w.Write("\')\">\r\n                        ");
            @__w.Write(ForumResource.CancelButton);
            @__w.Write("\r\n                    </a>\r\n                </div>                \r\n            </div>\r\n" +
                    "            <div id=\"forum_fmInfo\" style=\"padding: 20px 0px; text-align: center; displa" +
                    "y: none;\">\r\n                ");
            // The success message sits in forum_fmInfo, which is rendered hidden with display:
            // none.
            @__w.Write(ForumResource.SuccessfullyCreateForumMessage);
            @__w.Write("\r\n            </div>\r\n");
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        private void @__BuildControlTree(products_community_modules_forum_newforum_aspx @__ctrl)
        {
            @__ctrl.MasterPageFile = "~/Products/Community/Modules/Forum/Forum.Master";
            @__ctrl.EnableEventValidation = false;
            // Called before the template is added, so a culture it sets is active during page
            // assembly.
            this.InitializeCulture();
            // The name must match a ContentPlaceHolder in Forum.Master.
            this.AddContentTemplate("ForumPageContent", new System.Web.UI.CompiledTemplateBuilder(@__BuildControlContent1));
            System.Web.UI.IParserAccessor @__parser = ((System.Web.UI.IParserAccessor)(@__ctrl));
            // A whitespace literal added directly to the page; on a content page it is not part of
            // any placeholder.
            @__parser.AddParsedSubObject(new System.Web.UI.LiteralControl("\r\n\r\n"));
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        protected override void FrameworkInitialize()
        {
            base.FrameworkInitialize();
            this.@__BuildControlTree(this);
            this.AddWrappedFileDependencies(products_community_modules_forum_newforum_aspx.@__fileDependencies);
            // Disables ASP.NET request validation for this page, so posted values containing
            // markup are not rejected automatically.
            this.ValidateRequestMode = System.Web.UI.ValidateRequestMode.Disabled;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override int GetTypeHashCode()
        {
            return -828443971;
        }
        
        [System.Diagnostics.DebuggerNonUserCode()]
        public override void ProcessRequest(System.Web.HttpContext context)
        {
            base.ProcessRequest(context);
        }
    }
}
