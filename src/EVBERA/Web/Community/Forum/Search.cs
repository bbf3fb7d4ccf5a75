/*
 * Lists the topics that ForumData.Search finds for ?search=, one page at a time, with a pager
 * below.
 */
using System;
using System.Collections.Generic;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using EVBERA.Web.Community.Forum.Resources;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>Topics whose title or posts contain the search text, latest activity first, a page at a time.</summary>
    public class Search : ForumPage
    {
        protected PlaceHolder topicListHolder;
        protected PlaceHolder bottomPageNavigatorHolder;
        protected bool _isFind;

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Title = ForumResource.SearchTitle;
            // A missing search parameter counts as empty text.
            var text = (Request.QueryString["search"] ?? "").Trim();
            var total = 0;
            // Empty text skips the search and leaves total at 0, so the not-found message is
            // shown.
            var topics = text.Length == 0 ? new List<ForumTopic>() : ForumData.Search(text, PageNumber, out total);
            // Set before the early return, so it is false whenever the not-found message is shown.
            _isFind = topics.Count > 0;
            if (!_isFind)
            {
                topicListHolder.Controls.Add(new LiteralControl(Message(ForumResource.NothingFoundMessage)));
                return;
            }
            topicListHolder.Controls.Add(new LiteralControl(TopicListHtml(topics, false)));
            // The search text is URL-encoded into the pager prefix, which ends in &p= for the page
            // number.
            bottomPageNavigatorHolder.Controls.Add(new LiteralControl(PagerHtml(total, PageNumber, "Search.aspx?search=" + HttpUtility.UrlEncode(text) + "&p=")));
        }
    }
}
