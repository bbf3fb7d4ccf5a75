/*
 * Shows one thread's topics for Topics.aspx?f=ID with the thread's follow link, plus a new-topic
 * button for everyone but outsiders.
 */
using System;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Forum.Resources;
using EVBERA.Web.Community.Product;
using EVBERA.Web.Studio.Controls.Common;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// One thread (Topics.aspx?f=ID): its topics, latest activity first; following the thread
    /// brings a notice of each new topic.
    /// </summary>
    public class Topics : ForumPage
    {
        protected string ForumTitle;
        /// <summary>
        /// Only admins get EnableDelete set.
        /// </summary>
        protected bool EnableDelete;
        protected Literal SubscribeLinkBlock;
        protected PlaceHolder topicsHolder;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            var thread = ForumData.GetThread(QueryID("f"));
            if (thread == null)
            {
                topicsHolder.Controls.Add(new NotFoundControl());
                return;
            }
            ForumTitle = thread.Title;
            Title = Encode(thread.Title);
            EnableDelete = IsAdmin;
            // A follow-toggle request redirects from inside RenderLink, so the topic list is built
            // only on ordinary views.
            Subscriptions.RenderLink(SubscribeLinkBlock, "forum/thread/" + thread.ID);
            var html = TopicListHtml(ForumData.ThreadTopics(thread.ID), true);
            // The list HTML is built even for an empty thread, then replaced by the no-topics
            // message when TopicCount is 0.
            if (thread.TopicCount == 0) html = Message(ForumResource.NoTopicsMessage);
            // The button is appended to either the list or the message.
            if (!CommunitySecurity.IsOutsider())
                html += string.Format("<div class=\"forum-actions\"><a class=\"button blue\" href=\"NewPost.aspx?f={0}\">{1}</a></div>", thread.ID, Encode(ForumResource.NewTopicButton));
            topicsHolder.Controls.Add(new LiteralControl(html));
        }
    }
}
