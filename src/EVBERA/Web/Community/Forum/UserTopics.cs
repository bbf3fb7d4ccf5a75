/*
 * Lists the topics started by the user given in ?uid=, a page at a time, under a heading with that
 * user's name.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Core;
using EVBERA.Web.Community.Forum.Resources;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>The topics a user started (UserTopics.aspx?uid=ID), newest first, a page at a time.</summary>
    public class UserTopics : ForumPage
    {
        protected PlaceHolder topicListHolder;
        protected PlaceHolder bottomPageNavigatorHolder;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // A missing uid becomes an empty id rather than null.
            var userId = Request.QueryString["uid"] ?? "";
            var title = string.Format(ForumResource.UserTopicsTitle, CoreContext.GetUserName(userId));
            Title = Encode(title);
            int total;
            var topics = ForumData.UserTopics(userId, PageNumber, out total);
            topicListHolder.Controls.Add(new LiteralControl("<div class=\"containerHeaderBlock\">" + Encode(title) + "</div>" +
                (total == 0 ? Message(ForumResource.NoTopicsMessage) : TopicListHtml(topics, true))));
            // The pager is added even when there are no topics; the user id is URL-encoded into
            // its prefix.
            bottomPageNavigatorHolder.Controls.Add(new LiteralControl(PagerHtml(total, PageNumber, "UserTopics.aspx?uid=" + HttpUtility.UrlEncode(userId) + "&p=")));
        }
    }
}
