/*
 * Renders the blog list page: a header with a new-post button, a notice when the list is filtered
 * by a tag, and one block per post from the base class's Posts. FrameworkInitialize builds the
 * tree, which sets the master page and registers BuildContent as the template for the
 * CommunityPageContent placeholder. When that template is instantiated, BuildContent hooks
 * RenderContent as the container's render delegate, so the markup is written straight to the
 * response at render time. Titles, tags, author names and resource strings are HTML-encoded; the
 * view URL and excerpt come from base-class helpers and are written as they are returned.
 */
using System.Web;
using System.Web.UI;
using EVBERA.Blogs.Core.Resources;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Studio.UserControls.Common.Comments;

namespace ASP
{
    public class products_community_modules_blogs_default_aspx : global::EVBERA.Web.Community.Blogs.Default {
        public products_community_modules_blogs_default_aspx() {
            AppRelativeVirtualPath = "~/Products/Community/Modules/Blogs/Default.aspx";
        }

        /// <summary>
        /// Gets the template's container control. With a render delegate set, the container writes
        /// only what RenderContent writes in place of its own child rendering.
        /// </summary>
        private void BuildContent(Control control) {
            control.SetRenderMethodDelegate(RenderContent);
        }

        private void RenderContent(HtmlTextWriter writer, Control container) {
            writer.Write("\r\n    <div class=\"BlogsHeaderBlock header-with-menu\">\r\n        <span class=\"main-title-icon blogs\"></span>\r\n        <span class=\"header\">");
            writer.Write(HttpUtility.HtmlEncode(BlogsResource.BlogsTitle));
            writer.Write("</span>\r\n        ");
            // Only users for whom IsOutsider is false get the AddBlog.aspx button.
            if (CommunitySecurity.IsOutsider() == false) {
                writer.Write("<a class=\"button blue\" id=\"addBlogLink\" href=\"");
                writer.Write(ResolveUrl(ModulePath + "AddBlog.aspx"));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(BlogsResource.NewPostLink));
                writer.Write("</a>\r\n        ");
            }
            writer.Write("\r\n    </div>\r\n    ");
            // A non-empty Tag means the list is filtered. The notice formats the tag into
            // TaggedPostsTitle and links back to the unfiltered Default.aspx.
            if (!string.IsNullOrEmpty(Tag)) {
                writer.Write("<div class=\"blogs-tag-filter\">");
                writer.Write(HttpUtility.HtmlEncode(string.Format(BlogsResource.TaggedPostsTitle, Tag)));
                writer.Write(" <a href=\"");
                writer.Write(ResolveUrl(ModulePath + "Default.aspx"));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(BlogsResource.AllPostsLink));
                writer.Write("</a></div>\r\n    ");
            }
            // This is not an else of the loop below: with no posts the message is written and the
            // foreach then writes nothing.
            if (Posts.Count == 0) {
                writer.Write("<div class=\"empty-list\">");
                writer.Write(HttpUtility.HtmlEncode(BlogsResource.NoPostsMessage));
                writer.Write("</div>\r\n    ");
            }
            foreach (var post in Posts) {
                writer.Write("<div class=\"blog-item\">\r\n        <a class=\"blog-title\" href=\"");
                writer.Write(ViewUrl(post));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(post.Title));
                writer.Write("</a>\r\n        <div class=\"blog-info gray-text\">");
                writer.Write(HttpUtility.HtmlEncode(global::EVBERA.Core.CoreContext.GetUserName(post.Author)));
                writer.Write(", ");
                // The "g" format gives the short date and short time of the current culture.
                writer.Write(post.Created.ToString("g"));
                writer.Write("</div>\r\n        <div class=\"blog-excerpt\">");
                writer.Write(Excerpt(post));
                writer.Write("</div>\r\n        <div class=\"blog-footer\">\r\n            ");
                foreach (var tag in post.Tags) {
                    writer.Write("<a class=\"blog-tag\" href=\"");
                    // HtmlAttributeEncode is used because the tag URL goes inside a quoted href
                    // attribute.
                    writer.Write(HttpUtility.HtmlAttributeEncode(EVBERA.Web.Community.Blogs.BlogPost.TagUrl(tag)));
                    writer.Write("\">");
                    writer.Write(HttpUtility.HtmlEncode(tag));
                    writer.Write("</a> ");
                }
                writer.Write("\r\n            <a class=\"blog-comments\" href=\"");
                writer.Write(ViewUrl(post));
                writer.Write("\">");
                // The count comes from CommentsList.Count for the post's ObjectID and is formatted
                // into CommentsCount; a post with 3 comments fills the placeholder with 3.
                writer.Write(HttpUtility.HtmlEncode(string.Format(BlogsResource.CommentsCount, CommentsList.Count(post.ObjectID))));
                writer.Write("</a>\r\n        </div>\r\n    </div>\r\n    ");
            }
        }

        /// <summary>
        /// Runs from FrameworkInitialize, so the master page is fixed before the page's PreInit
        /// stage. With view state off, the list is rebuilt from Posts on every request.
        /// </summary>
        private void BuildControlTree(products_community_modules_blogs_default_aspx control) {
            control.MasterPageFile = "~/Products/Community/Master/Community.Master";
            control.EnableViewState = false;
            control.AddContentTemplate("CommunityPageContent", new CompiledTemplateBuilder(BuildContent));
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildControlTree(this);
        }
    }
}
