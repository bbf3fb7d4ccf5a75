/*
 * Fills the post page from the blogid in the query. The post view, the comment list and the follow
 * link all use the post's ObjectID, and an unknown or missing post shows only the not-found
 * message.
 */
using System;
using System.Web;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Blogs.Views;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Studio.Controls.Common;
using EVBERA.Web.Studio.UserControls.Common.Comments;

namespace EVBERA.Web.Community.Blogs
{
    /// <summary>
    /// One post (ViewBlog.aspx?blogid=ID) with its comments and the link to follow them.
    /// </summary>
    public class ViewBlog : BlogsBasePage
    {
        protected Literal SubscribeLinkBlock;
        protected NotFoundControl lblMessage;
        protected ViewBlogView ctrlViewBlogView;
        protected CommentsList commentList;
        protected Container mainContainer;

        protected string BlogTitle { get; set; }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var post = BlogPost.Get(QueryBlogID);
            if (post == null)
            {
                // Hides the view and the comments, because there is no post for them to show.
                lblMessage.Visible = true;
                ctrlViewBlogView.Visible = false;
                commentList.Visible = false;
                return;
            }
            BlogTitle = post.Title;
            // The page title is encoded here; BlogTitle keeps the raw title.
            Title = HttpUtility.HtmlEncode(post.Title);
            ctrlViewBlogView.Post = post;
            commentList.ObjectID = post.ObjectID;
            commentList.ObjectTitle = post.Title;
            Subscriptions.RenderLink(SubscribeLinkBlock, post.ObjectID);
        }
    }
}
