/*
 * Shows one topic's posts for Posts.aspx?t=ID, counts the view, and sets the title and
 * parent-thread fields. The follow link, an edit link for admins and the author, and a reply
 * button for non-outsiders are added around the post list, which is written as one block of
 * encoded HTML.
 */
using System;
using System.Text;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Forum.Resources;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// One topic (Posts.aspx?t=ID): its posts oldest first; each view counts. Following the
    /// topic brings a notice of each new post.
    /// </summary>
    public class Posts : ForumPage
    {
        /// <summary>
        /// Holds the raw topic title; Title below holds the encoded form.
        /// </summary>
        protected string ForumPageTitle;
        protected string ForumPageParentIn;
        protected string ForumPageParentURL;
        protected string ForumPageParentTitle;
        protected Literal SubscribeLinkBlock;
        protected Literal menuToggle;
        protected PlaceHolder postListHolder;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var topic = ForumData.GetTopic(QueryID("t"));
            if (topic == null)
            {
                postListHolder.Controls.Add(new NotFoundControl());
                return;
            }
            // RenderLink runs before AddView. A follow-toggle request redirects and ends inside
            // it, so toggling does not count as a view.
            Subscriptions.RenderLink(SubscribeLinkBlock, "forum/topic/" + topic.ID);
            ForumData.AddView(topic.ID);
            ForumPageTitle = topic.Title;
            Title = Encode(topic.Title);
            ForumPageParentIn = Encode(ForumResource.In);
            ForumPageParentURL = "Topics.aspx?f=" + topic.ThreadID;
            ForumPageParentTitle = topic.ThreadTitle;
            var user = CoreContext.CurrentUser;
            // Only admins and the topic's author see the edit link.
            if (user.IsAdmin || user.ID == topic.Author)
                menuToggle.Text = string.Format("<a class=\"forum-edit-link\" href=\"EditTopic.aspx?t={0}\">{1}</a>", topic.ID, Encode(ForumResource.EditTopic));
            var html = new StringBuilder();
            foreach (var post in ForumData.Posts(topic.ID))
            {
                // The post{ID} id is the anchor that reply notices link to.
                html.AppendFormat("<div class=\"forum-post\" id=\"post{0}\"><div class=\"forum-post-head\">{1} <span class=\"gray-text\">{2}</span>", post.ID, UserLink(post.Author), Encode(post.Created));
                if (post.Edited != null)
                    html.AppendFormat(" <span class=\"gray-text forum-edited\">({0} {1})</span>", Encode(ForumResource.Edited), Encode(post.Edited));
                // Encoding happens before newlines become line-break tags, so those tags are the
                // only markup that comes from a post's text.
                html.AppendFormat("</div><div class=\"forum-post-text\">{0}</div></div>", Encode(post.Text).Replace("\n", "<br />"));
            }
            // Outsiders can read the topic but get no reply button.
            if (!CommunitySecurity.IsOutsider())
                html.AppendFormat("<div class=\"forum-actions\"><a class=\"button blue\" href=\"NewPost.aspx?t={0}\">{1}</a></div>", topic.ID, Encode(ForumResource.ReplyButton));
            postListHolder.Controls.Add(new LiteralControl(html.ToString()));
        }
    }
}
