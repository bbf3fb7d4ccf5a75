/*
 * Gives the forum pages their shared helpers: query parsing, HTML encoding, and the markup for
 * user and topic links, topic rows, the pager and the newest-post cell. The row and cell builders
 * go through UserLink and TopicLink, so names and titles are encoded in one place. ReplaceContent
 * lets a page swap the whole content area for a prepared HTML string at render time.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.Web;
using System.Web.UI;
using EVBERA.Core;
using EVBERA.Web.Community.Forum.Resources;

namespace EVBERA.Web.Community.Forum
{
    /// <summary>
    /// Base of the forum pages: query values and the markup the pages share (topic list, pager,
    /// user links, recent update).
    /// </summary>
    public class ForumPage : EVBERA.Web.Studio.MainPage
    {
        protected long QueryID(string name)
        {
            long id;
            // A missing, non-numeric or out-of-range value gives 0.
            return long.TryParse(Request.QueryString[name], out id) ? id : 0;
        }

        protected int PageNumber
        {
            // Clamps to the range 1 to int.MaxValue before the cast. p=0, p=-4 or p=abc give page
            // 1, and p=5000000000 gives int.MaxValue rather than an overflowed value.
            get { return (int)Math.Max(1, Math.Min(QueryID("p"), int.MaxValue)); }
        }

        protected static bool IsAdmin
        {
            // Because it is static, it reads the current request's user each time it is used, not
            // a value held by the page.
            get { return CoreContext.CurrentUser.IsAdmin; }
        }

        protected static string Encode(string text)
        {
            return HttpUtility.HtmlEncode(text);
        }

        protected static string Message(string text)
        {
            return "<div class=\"info-message\">" + Encode(text) + "</div>";
        }

        protected static string UserLink(string userId)
        {
            // The id is URL-encoded for the query string and the display name is HTML-encoded for
            // the link text.
            return string.Format("<a class=\"link\" href=\"UserTopics.aspx?uid={0}\">{1}</a>",
                HttpUtility.UrlEncode(userId), Encode(CoreContext.GetUserName(userId)));
        }

        protected static string TopicLink(long id, string title)
        {
            return string.Format("<a class=\"link bold\" href=\"Posts.aspx?t={0}\">{1}</a>", id, Encode(title));
        }

        /// <summary>Date, author and (when asked) the linked topic of the newest post.</summary>
        protected static string RecentHtml(ForumRecentPost recent, bool withTopic)
        {
            // A thread or topic without posts gets an empty cell.
            if (recent == null) return "";
            return string.Format("<div class=\"gray-text\">{0}</div><div>{1}</div>{2}", Encode(recent.Created), UserLink(recent.Author),
                withTopic ? "<div>" + TopicLink(recent.TopicID, recent.TopicTitle) + "</div>" : "");
        }

        /// <summary>Rows of topics: title, author (and thread), view count, post count, recent update.</summary>
        protected static string TopicListHtml(IEnumerable<ForumTopic> topics, bool withHeader)
        {
            var html = new StringBuilder();
            if (withHeader)
                html.AppendFormat("<div class=\"forum_columnHeader\"><table class=\"forum-table\"><tr><td>{0}</td><td class=\"forum-count\">{1}</td><td class=\"forum-count\">{2}</td><td class=\"forum-recent\">{3}</td></tr></table></div>",
                    ForumResource.Topic, ForumResource.ViewCount, ForumResource.ShotPostCount, ForumResource.RecentUpdate);
            html.Append("<table class=\"forum-table forum-rows\">");
            foreach (var topic in topics)
                html.AppendFormat("<tr class=\"forum-topic\"><td>{0}<div class=\"gray-text\">{1} {2}, {3} <a class=\"link gray\" href=\"Topics.aspx?f={4}\">{5}</a></div></td><td class=\"forum-count\">{6}</td><td class=\"forum-count\">{7}</td><td class=\"forum-recent\">{8}</td></tr>",
                    TopicLink(topic.ID, topic.Title), Encode(ForumResource.StartedBy), UserLink(topic.Author), Encode(ForumResource.In), topic.ThreadID,
                    Encode(topic.ThreadTitle), topic.Views, topic.PostCount, RecentHtml(topic.Recent, false));
            return html.Append("</table>").ToString();
        }

        /// <summary>Links to every page when there is more than one; url ends where the page number goes.</summary>
        protected static string PagerHtml(int total, int page, string url)
        {
            // Rounds up: 41 topics at 20 per page make 3 pages, while 20 or fewer make 1 and no
            // pager is shown.
            var pages = (total + ForumData.PageSize - 1) / ForumData.PageSize;
            if (pages < 2) return "";
            var html = new StringBuilder("<div class=\"forum-pager\">");
            for (var i = 1; i <= pages; i++)
                html.Append(i == page ? string.Format("<span class=\"current\">{0}</span> ", i) : string.Format("<a href=\"{0}{1}\">{1}</a> ", Encode(url), i));
            return html.Append("</div>").ToString();
        }

        /// <summary>Writes the html in place of the page's whole ForumPageContent.</summary>
        protected void ReplaceContent(string html)
        {
            var holder = Find(this, "ForumPageContent");
            // The delegate takes over the holder's rendering, so its child controls still exist
            // but their output is not written.
            holder.SetRenderMethodDelegate((writer, container) => writer.Write(html));
        }

        private static Control Find(Control root, string id)
        {
            // A depth-first search by plain ID that returns the first match or null;
            // ReplaceContent needs the control to exist.
            if (root.ID == id) return root;
            foreach (Control child in root.Controls)
            {
                var found = Find(child, id);
                if (found != null) return found;
            }
            return null;
        }
    }
}
