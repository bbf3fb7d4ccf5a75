/*
 * Renders one blog post: its title, author and time, an edit link and a delete button for users
 * with CanEdit, the post text, and its tags. The control tree holds a single child, the lbDelete
 * LinkButton, which asks the browser for confirmation and then posts back to lbDelete_Click.
 * RenderView writes all other markup itself and renders that button from Controls[0] only inside
 * the CanEdit branch.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Blogs.Core.Resources;

namespace ASP
{
    public class products_community_modules_blogs_views_viewblogview_ascx : global::EVBERA.Web.Community.Blogs.Views.ViewBlogView {
        public products_community_modules_blogs_views_viewblogview_ascx() {
            AppRelativeVirtualPath = "~/Products/Community/Modules/Blogs/Views/ViewBlogView.ascx";
        }

        /// <summary>
        /// Stores the new button in the lbDelete field as well as returning it, so base-class code
        /// can reach it by that field.
        /// </summary>
        private LinkButton BuildControllbDelete() {
            var button = new LinkButton();
            lbDelete = button;
            button.ID = "lbDelete";
            button.CssClass = "blog-delete";
            // JavaScriptStringEncode keeps quotes in the resource text from ending the
            // confirm('...') literal. When the user cancels, confirm returns false and the click
            // does not post back.
            button.OnClientClick = "return confirm('" + HttpUtility.JavaScriptStringEncode(BlogsResource.DeleteConfirm) + "');";
            button.Text = HttpUtility.HtmlEncode(BlogsResource.DeleteButton);
            button.Click += lbDelete_Click;
            return button;
        }

        private void BuildControlTree(products_community_modules_blogs_views_viewblogview_ascx control) {
            IParserAccessor parser = control;
            // This is the only child added, so it sits at Controls[0] when RenderView runs.
            parser.AddParsedSubObject(BuildControllbDelete());
            control.SetRenderMethodDelegate(RenderView);
        }

        private void RenderView(HtmlTextWriter writer, Control container) {
            writer.Write("\r\n<div class=\"blog-post\">\r\n    <h2 class=\"blog-title\">");
            writer.Write(HttpUtility.HtmlEncode(Post.Title));
            writer.Write("</h2>\r\n    <div class=\"blog-info gray-text\">");
            writer.Write(HttpUtility.HtmlEncode(AuthorName));
            writer.Write(", ");
            writer.Write(Post.Created.ToString("g"));
            writer.Write("\r\n        ");
            if (CanEdit) {
                writer.Write("<a class=\"blog-edit\" href=\"");
                // The post's ID goes in the blogid query value; a post with ID 42 links to
                // EditBlog.aspx?blogid=42 under ModulePath.
                writer.Write(ResolveUrl(ModulePath + "EditBlog.aspx?blogid=" + Post.ID));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(BlogsResource.EditButton));
                writer.Write("</a>\r\n        ");
                // The delete button's index depends on BuildControlTree adding nothing before it.
                container.Controls[0].RenderControl(writer);
            }
            writer.Write("\r\n    </div>\r\n    <div class=\"blog-text\">");
            writer.Write(Post.Text);
            writer.Write("</div>\r\n    <div class=\"blog-tags\">");
            // The "Tags:" label is written only when there is at least one tag. With no tags, the
            // loop writes nothing and the blog-tags div stays empty.
            if (Post.Tags.Count > 0) {
                writer.Write(HttpUtility.HtmlEncode(BlogsResource.TagsTitle));
                writer.Write(": ");
            }
            foreach (var tag in Post.Tags) {
                writer.Write("<a class=\"blog-tag\" href=\"");
                writer.Write(HttpUtility.HtmlAttributeEncode(EVBERA.Web.Community.Blogs.BlogPost.TagUrl(tag)));
                writer.Write("\">");
                writer.Write(HttpUtility.HtmlEncode(tag));
                writer.Write("</a> ");
            }
            writer.Write("</div>\r\n</div>\r\n");
        }

        protected override void FrameworkInitialize() {
            base.FrameworkInitialize();
            BuildControlTree(this);
        }
    }
}
